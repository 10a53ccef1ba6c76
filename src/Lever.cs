using UnityEngine;

/// <summary>
/// Pressing E inside the trigger flips the lever and removes its wall.
/// </summary>
public class Lever : MonoBehaviour
{
    public GameObject wall;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag.Equals("Player"))
        {
            // GetKeyDown is polled inside a physics callback, so a key press can be missed if no
            // physics step runs that frame.
            if(Input.GetKeyDown(KeyCode.E))
            {
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                Destroy(wall);
            }
        }
    }
}
