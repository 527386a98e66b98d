/*
 * A patrolling hazard that moves sideways at 1.5, reversing and flipping its sprite whenever the
 * linecast between its side points hits layer. Any contact with the player takes one life and
 * loads the lost-life or game-over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Serra : MonoBehaviour
{
    private Rigidbody2D rig;

    [Range(1, 10)] private float speed = 1.5f;

    public Transform rigthCol;
    public Transform leftCol;
    public Transform headPoint;

    private bool colliding;
    public LayerMask layer;

    public CircleCollider2D circleCollider2D;


    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only x is driven here; y keeps the physics value, so gravity still applies.
        rig.velocity = new Vector2(speed, rig.velocity.y);
        colliding = Physics2D.Linecast(rigthCol.position, leftCol.position, layer);


        if (colliding)
        {
            transform.localScale = new Vector2(transform.localScale.x * -1, transform.localScale.y);
            speed *= -1;
        }

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "player")
        {
            // There is no stomp check, so a hit from any side costs a life. At 0 lives the count
            // is held at 0 and the game-over scene loads.
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
            if (PlayerPrefs.GetInt("vidas") >= 1)
            {
                SceneManager.LoadScene("TelaPerdeuVida");
            }
            else
            {

                PlayerPrefs.SetInt("vidas", 0);
                SceneManager.LoadScene("TelaGameOver");
            }
        }
    }
}
