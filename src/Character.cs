using UnityEngine;

/// <summary>
/// Only holds a reference to a CharacterModel; it moves nothing itself.
/// </summary>
public class Character : MonoBehaviour 
{
    //holds all of our character variables
    public CharacterModel model;
}
