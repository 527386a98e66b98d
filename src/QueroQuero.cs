/*
 * A patrolling enemy. Each frame it moves horizontally at speed, and when a line between its two
 * edge points hits layer, it reverses both its direction and its sprite. On a collision with the
 * player, a contact point above headPoint counts as a stomp: the player bounces, the enemy plays
 * its death and is removed after a second. Any other contact destroys the player, takes one life
 * at most once, and loads the life-lost or game-over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QueroQuero : MonoBehaviour
{
    private Rigidbody2D rig;
    private Animator anim;

    public float speed;
    public Transform rigthCol;
    public Transform leftCol;
    public Transform headPoint;

    private bool colliding;
    public LayerMask layer;

    public BoxCollider2D boxCollider2D;
    public CircleCollider2D circleCollider2D;

    public AudioSource die;

    /// <summary>
    /// Makes sure a single enemy takes off at most one life, even if several collisions arrive
    /// before the scene changes.
    /// </summary>
    private bool descontoVida;
    private bool playerDestruido;

    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        descontoVida = false;
    }

    // Update is called once per frame
    void Update()
    {
        rig.velocity = new Vector2(speed, rig.velocity.y);
        // Linecast from rigthCol to leftCol. On a hit, negating both x scale and speed turns a
        // speed of 2 into -2 and mirrors the sprite to match.
        colliding = Physics2D.Linecast(rigthCol.position, leftCol.position, layer);
        if (colliding == true)
        {
            transform.localScale = new Vector2(transform.localScale.x * -1, transform.localScale.y);
            speed = -speed;
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "player")
        {
            // Only the first contact point is compared. Example: contact y 1.3 against headPoint y
            // 1.0 gives 0.3 > 0, which is a stomp. playerDestruido blocks a stomp after this enemy
            // has already destroyed the player.
            if (collision.contacts[0].point.y - headPoint.position.y > 0 && playerDestruido == false)//Verefica se na colisão tem o ponto Y maior que o headpoint 
            {
                collision.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 3, ForceMode2D.Impulse);
                speed = 0;
                die.Play();
                anim.SetTrigger("die");
                boxCollider2D.enabled = false;
                circleCollider2D.enabled = false;
                // Disabling both colliders and making the body kinematic stops further hits and
                // gravity during the one-second death before removal.
                rig.bodyType = RigidbodyType2D.Kinematic;
                Destroy(gameObject, 1f);
            }
            else
            {
                playerDestruido = true;
                Destroy(collision.gameObject);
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
