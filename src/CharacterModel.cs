/*
 * Moves and turns its game object every frame from public direction and rotation flags, which
 * movement sets from the keyboard; speed scales both.
 */
using UnityEngine;

public class CharacterModel : MonoBehaviour 
{
    public bool moveN;
    public bool moveW;
    public bool moveS;
    public bool moveE;
    
    //rotates the character by the given amount
    public virtual void rotate (float amount)
    {
        gameObject.transform.Rotate(new Vector3(0, 0, amount));
    }
    
    public bool rotateL;
    public bool rotateR;
    public int speed;
    public virtual void Start() {
        speed = 1;
    }
    
    public virtual void Update() {
        // Turns at 80 degrees per second times speed, so with space held (speed 5) it turns 400
        // degrees per second; rotateL uses the negated amount.
        if (rotateR) 
            transform.Rotate(new Vector3(0, 0, Time.deltaTime*80*speed));
        if (rotateL)
            transform.Rotate(new Vector3(0, 0, -Time.deltaTime*80*speed));
        if (moveN) 
            transform.Translate (Vector3.up*Time.deltaTime*speed);
        if (moveE) 
            transform.Translate (Vector3.right*Time.deltaTime*speed);        
        if (moveS) 
            transform.Translate (Vector3.down *Time.deltaTime*speed);        
        if (moveW) 
            transform.Translate (Vector3.left *Time.deltaTime*speed);
        
    }
}
