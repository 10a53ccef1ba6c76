/*
 * Sells one health point for five coins, at most three times, while the player stands in the
 * shop's trigger. The first E press only shows the offer and sets yes, later presses buy, and
 * leaving resets the prompt.
 */
using UnityEngine;

public class ShopOwnerScript : MonoBehaviour
{
    bool playerIn;
    bool yes;

    public TextMesh textObject;
    public TextMesh e;
    int num;

    private void Start()
    {
        num = 0;
        textObject.text = "";
        yes = false;
        playerIn = false;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && playerIn)
        {
            textObject.text = "Would you like to buy HP for 5 coins \nPress E to buy hp";
            e.text = "";
            // num counts purchases: values 0, 1 and 2 allow a buy, so three buys in total.
            if (Input.GetKeyDown(KeyCode.E) && yes && num <= 2)
            {
                  if (GameObject.Find("Player").GetComponent<Player>().score < 5 && num <= 2)
                {
                    textObject.text = "You do not have enough coins";
                }
                if(GameObject.Find("Player").GetComponent<Player>().score >= 5)
                {
                    GameObject.Find("Player").GetComponent<Player>().score -= 5;
                    GameObject.Find("Player").GetComponent<Player>().Health += 1;
                    num++;
                }
            }
            else if(num >= 3)
            {
                textObject.text = ("You have reached the maximum limit");
            }

            // Set after the purchase check, so the press that first shows the offer never buys.
            yes = true;
            Debug.Log("E");
        }

    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag.Equals("Player"))
        {
            playerIn = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag.Equals("Player"))
        {
            // Clearing yes makes the player see the offer again after returning.
            yes = false;
            textObject.text = "";
            e.text = "Press E";
            playerIn = false;
        }
    }
}
