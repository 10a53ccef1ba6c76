using UnityEngine;

/// <summary>
/// A pickup that adds one coin to both the level score and the running total, then removes itself.
/// </summary>
public class Coins : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("Player"))
        {
            GameObject.Find("Player").GetComponent<Player>().score++;
            GameObject.Find("Player").GetComponent<Player>().totalScore++;
            // Destroying the coin keeps it from being counted a second time.
            Object.Destroy(gameObject);
        }
    }
}
