/*
 * A patrolling enemy that walks at a set speed and turns around when a linecast between its two
 * side points hits layer. The player defeats it by landing above headPoint; any other contact
 * destroys the player, takes one life and loads a lost-life or game-over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fantasma : MonoBehaviour
{
    private Rigidbody2D rig;
    public float speed;

    public Transform rigthCol;
    public Transform leftCol;
    public Transform headPoint;

    private bool colliding;
    public LayerMask layer;

    public BoxCollider2D boxCollider2D;

    public AudioSource die;

    private bool descontoVida;

    private bool playerDestruido;

    private void Start()
    {
        rig = GetComponent<Rigidbody2D>();
        descontoVida = false;
    }

    // Update is called once per frame
    void Update()
    {
        rig.velocity = new Vector2(speed, rig.velocity.y);
        // A hit flips the sprite and reverses speed; the new velocity is applied on the next
        // frame.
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
            // Only a first contact point above headPoint counts as a stomp. After the player has
            // been destroyed, no later contact can count as one.
            if (collision.contacts[0].point.y - headPoint.position.y > 0 && playerDestruido == false)
            {
                // The upward impulse of 3 bounces the player off. Disabling the collider and
                // making the body kinematic keep the dying ghost from colliding again during its
                // one-second delay.
                collision.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 3, ForceMode2D.Impulse);

                speed = 0;

                die.Play();

                boxCollider2D.enabled = false;
                rig.bodyType = RigidbodyType2D.Kinematic;
                Destroy(gameObject, 1);
            }
            else
            {
                playerDestruido = true;
                Destroy(collision.gameObject);

                // descontoVida stops repeated contacts from taking more than one life from this
                // ghost.
                if (descontoVida == false)
                {
                    descontoVida = true;
                    PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
                }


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
}
