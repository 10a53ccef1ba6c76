using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the running coin and lost soul totals on the totals screen.
/// </summary>
public class DeathTotal : MonoBehaviour
{
    public Text ScoreTotal;
    public Text SoulTotal;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        ScoreTotal.text = "Total Amount of Coins: " + GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().totalScore;
        SoulTotal.text = "Total Amount of Lost Souls: " + GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().totalLostSouls;
    }
}
