using UnityEngine;

public class GameManager : MonoBehaviour {
	
	// Use this for initialization
        //not sure where we'll put the game manager, so it's set up to self-initialize
        //using this approach
    public GameObject characterFolder;
    public Character character;
    
    public virtual void Start () 
    {
        //creates a folder for the characters
        characterFolder = new GameObject();
        characterFolder.name = "Character";
        // Runs after the folder exists, since addCharacter parents the new node under it.
        addCharacter (0,0);
    }
    
    // Update is called once per frame
    public virtual void Update () {
	
    }
    
    //spawn a character @ x y
    public virtual void addCharacter(float x, float y)
    {
        GameObject node;
        node = new GameObject();
        // Adds the component by its type name as a string; the result is used as a Character
        // below.
        Component node2 = node.AddComponent("Character");
        
        //make it a child of character folder
        node2.transform.parent = characterFolder.transform; 
        
        //place the node at x y
        node2.transform.position = new Vector3(x,y,0);
        
        //calls the init function in node.
        node2.SendMessage("init");
        
        character = node2 as Character;
        
        // Setting name on a component renames its whole GameObject.
        node2.name = "CharacterScript";
    }
}
