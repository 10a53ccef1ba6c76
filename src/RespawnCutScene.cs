using UnityEngine;

public class RespawnCutScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Uses the first object found with the Respawn tag; if none carries that tag, this
            // throws.
            collision.transform.position = GameObject.FindGameObjectWithTag("Respawn").transform.position;
            //spawn player in respawn position
        }
    }
}
