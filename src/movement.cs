/*
 * Reads W, A, S, D, Q, E and space each frame and copies the resulting direction, rotation and
 * speed flags into its own fields and into the CharacterModel of the character that GameManager
 * spawned. It then moves its own game object by the same per-frame rules CharacterModel uses.
 * Start reads GameManager.character.model only once, so GameManager.Start must already have
 * created the character by then.
 */
using UnityEngine;

public class movement : MonoBehaviour 
{
    public object target;
    
    public GameObject Manager;
    
    public bool started;
    
    /// <summary>
    /// This is cached in Start, and every key handler below writes to it, so it has to be set
    /// before Update runs.
    /// </summary>
    public CharacterModel character;
    
    public bool moveN;
    public bool moveW;
    public bool moveS;
    public bool moveE;
    public bool rotateL;
    public bool rotateR;
    public int speed;
    
    public virtual void Start()
    {
        //search for the game manager
        Manager = GameObject.Find("GameManager");
        print (Manager.name);
        //drive the model of the character that the manager spawned
        character = Manager.GetComponent<GameManager>().character.model;
        
        //init speed
        speed = 1;
    }
    
    public virtual void Update()
    {
        print ("here");
          // Key-up is checked before key-down, so if W is released and pressed in the same frame,
          // moveN ends up true.
          if (Input.GetKeyUp("w")){
            print ("herte");
            moveN = false;
            character.moveN = false;
        }
        if (Input.GetKeyDown("w")){
            print ("arhah");
            moveN = true;
            character.moveN = true;
        }
        //something movmenent
        if (Input.GetKeyUp("a")){
            moveW = false;
            character.moveW = false;
        }
        if (Input.GetKeyDown("a")){
            moveW = true;
            character.moveW = true;
        }
        //something movmenent
        if (Input.GetKeyUp("s")){
            moveS = false;
            character.moveS = false;
        }
        if (Input.GetKeyDown("s")){
            moveS = true;
            character.moveS = true;
        }
        //something movmenent
        if (Input.GetKeyUp("d")){
            moveE = false;
            character.moveE = false;
        }
        if (Input.GetKeyDown("d")){
            moveE = true;
            character.moveE = true;
        }
        //something movmenent
        if (Input.GetKeyUp("e")) //stop rotation and pending direction changes
        {
            // Left rotation starts only while rotateR is off, and Q has the mirror check, so
            // rotateL and rotateR are never both true. Releasing E is ignored while rotateR is
            // set, which is harmless because rotateL is already false then.
            if (rotateR == false){
                rotateL = false;
                character.rotateL = false;
            }   
        }
        if (Input.GetKeyDown("e"))//can't rotate l and r, should only be possible to change it back
        {
            if (rotateR == false){
                rotateL = true;
                character.rotateL = true;
            }   
        }
        //something movmenent
        if (Input.GetKeyUp("q")){
            if (rotateL == false)
            {
                rotateR = false;
                character.rotateR = false;
            }
        }
        if (Input.GetKeyDown("q")){
            if (rotateL == false)
            {
                rotateR = true;
                character.rotateR = true;
            }
        }
        //change speed
        if (Input.GetKeyDown("space")){
            // Speed stays at 5 only while space is held and scales both movement (5 units per
            // second) and turning (400 degrees per second).
            speed = 5; 
            character.speed = 5;
        }
        if (Input.GetKeyUp("space")){
            speed = 1;
            character.speed = 1;
        }
        
        //rotate the ship a certain amount if the right movement booleans are triggered
        if (rotateR) 
            gameObject.transform.Rotate(new Vector3(0, 0, Time.deltaTime*80*speed));
        if (rotateL)
            gameObject.transform.Rotate(new Vector3(0, 0, -Time.deltaTime*80*speed));
        // Translate moves along local axes, so north follows the object's current facing after any
        // rotation.
        if (moveN) 
            gameObject.transform.Translate (Vector3.up*Time.deltaTime*speed);
        if (moveE) 
            gameObject.transform.Translate (Vector3.right*Time.deltaTime*speed);        
        if (moveS) 
            gameObject.transform.Translate (Vector3.down *Time.deltaTime*speed);        
        if (moveW) 
            gameObject.transform.Translate (Vector3.left *Time.deltaTime*speed);
    }
}
