using UnityEngine;

/// <summary>
/// Pressing E inside the trigger flips the lever and removes its wall.
/// </summary>
public class Lever : MonoBehaviour
{
    public GameObject wall;
    bool playerin;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(playerin && Input.GetKeyDown(KeyCode.E))
        {
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
            Destroy(wall);
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag.Equals("Player"))
        {
            playerin = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag.Equals("Player"))
        {
            playerin = false;
        }
    }
}
