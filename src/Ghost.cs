using UnityEngine;

public class Ghost : MonoBehaviour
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
            GameObject.Find("Player").GetComponent<Player>().score += 5;
            GameObject.Find("Player").GetComponent<Player>().totalLostSouls ++;
            Object.Destroy(gameObject);
        }
    }
}
