using UnityEngine;

/// <summary>
/// Only holds a reference to a gemModel.
/// </summary>
public class gem : MonoBehaviour 
{
    //holds all of our gem variables
    public gemModel model;
}
