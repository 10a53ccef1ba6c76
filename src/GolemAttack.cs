/*
 * Grows a Golem's child hitbox for a timed swing. A swing starts only when Golem.attack is set and
 * timer is 0, and it runs while isAttacking, which Golem reads. Once the health bar reports dead,
 * the scale drops to zero every frame.
 */
using UnityEngine;

public class GolemAttack : MonoBehaviour
{
    public GameObject ThisGolem;
    public bool isAttacking;
    private float timer;
    private GameObject Player;

    private float AttackDistance;

    // Start is called before the first frame update
    void Start()
    {
        AttackDistance = transform.position.x + 2f;    
        this.Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (ThisGolem.GetComponent<Golem>().HealthSlider.GetComponent<bar>().dead == true)
        {
            AttackDistance = 0;

            
            transform.localScale = new Vector3(AttackDistance, AttackDistance);
        }

            else
            {
                if (ThisGolem.GetComponent<Golem>().attack == true && timer == 0)
                {
                    // Swing size is the current scale plus 2.3; from scale 1 that gives 3.3. The
                    // two-argument Vector3 puts 0 in z.
                    AttackDistance = transform.localScale.x + 2.3f;
                    isAttacking = true;
                }

                if (isAttacking == true)
                {
                    transform.localScale = new Vector3(AttackDistance, AttackDistance);
                    // timer advances only during a swing.
                    timer += Time.deltaTime;
                }

                // After 1.5 s the size drops to 1 from the next frame on. After 3 s the swing ends
                // and timer returns to 0 so a new swing can begin.
                if (timer > 1.5)
                {
                    AttackDistance = 1f;
                    if (timer > 3)
                    {
                        isAttacking = false;
                        timer = 0;
                    }
                }
        }

       
    }
}
