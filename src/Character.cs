using UnityEngine;

/// <summary>
/// Only holds a reference to a CharacterModel; it moves nothing itself.
/// </summary>
public class Character : MonoBehaviour 
{
    //holds all of our character variables
    public CharacterModel model;
    
    //gives the node its model; called by the game manager once the node is placed
    public virtual void init()
    {
        model = gameObject.AddComponent("CharacterModel") as CharacterModel;
    }
}
