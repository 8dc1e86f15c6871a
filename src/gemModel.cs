/*
 * Animates its own transform or material each frame according to gemType, using clock as seconds
 * since Start; a gemType outside 1 to 4 leaves the gem unchanged.
 */
using UnityEngine;

//1 = rotation
//2 = bobbing
//3 = growing
//4 = color change
public class gemModel : MonoBehaviour 
{
    public int gemType;
    
    public float clock;
    
    public virtual void Start() {
      clock = 0;  
    }
    
    public virtual void Update() {
        clock += Time.deltaTime;
        if (gemType == 1)
        {
            // This gives one full turn per second: after 0.25 seconds the angle is 90 degrees.
            transform.eulerAngles= new Vector3(0,0,360*clock);
        }
        if (gemType == 2)
        {
            transform.localPosition = new Vector3(0,.2f * Mathf.Sin(5*clock),0);
        }
        if (gemType == 3)
        {
            transform.localScale = new Vector3(1+.5f*Mathf.Sin(3*clock),1+.5f*Mathf.Sin(3*clock),1);
        }
        if (gemType == 4)
        {
            renderer.material.color = new Color(1+.5f*Mathf.Sin(8*clock),1+.5f*Mathf.Sin(8*clock),1+.5f*Mathf.Sin(8*clock));   
        }
    }
}
