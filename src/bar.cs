/*
 * Draws a golem's health bar. While the Player's attack flag is set and its golem reports
 * playerin, it shrinks the x scale by 0.7 per frame, stopping at 0. At 0 it sets dead, which Golem
 * and GolemAttack poll.
 */
using UnityEngine;

public class bar : MonoBehaviour
{
    /// <summary>
    /// From this width, 4 frames of hits empty the bar: 1.52, 0.82, 0.12, then below 0, which is
    /// clamped to 0.
    /// </summary>
    private float X = 2.221828f;
    private Transform Healthbar;
    public GameObject ThisGolem;
    private GameObject Player;

    public bool dead;

    void Start()
    {
        this.Healthbar = transform;
        this.Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (Player.GetComponent<Player>().attack && this.ThisGolem.GetComponent<Golem>().playerin == true)
        {
            if (X > 0)
            {
                X -= 0.7f;
                Healthbar.localScale = new Vector3(X, .1853808f);
            }

            if (X < 0)
            {
                X = 0;
                Healthbar.localScale = new Vector3(X, .1853808f);
            }
        }


        if (X == 0)
        {
            // Nothing here clears dead once it is set.
            dead = true;
        }
    }
}
