/*
 * A 2D character controller. Every frame it sets horizontal velocity from the input axis, handles
 * a single jump and one double jump with impulses, and places the main camera at a fixed offset
 * from the body. Ground contact is counted through collisions with layer 8, and that count decides
 * when the character becomes airborne. speed is static, so other scripts freeze and release
 * movement by writing to it.
 */
using UnityEngine;

public class Feminino1 : MonoBehaviour
{
    private Rigidbody2D rig;
    /// <summary>
    /// Static, so there is one value for all instances. Start resets it to 5, which also clears a
    /// zero left there by another script.
    /// </summary>
    public static float speed;
    public float ForcaPulo;
    public bool EstaPulando;
    public bool duploPulo;
    private Animator anim;
    public GameObject cameraPos;
    public AudioSource pulo;

    /// <summary>
    /// Counts the layer-8 objects currently touched. Example: touching two ground pieces and
    /// leaving one (2 → 1) keeps the character grounded.
    /// </summary>
    private int numeroDeColisoes;

    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        cameraPos = GameObject.Find("Main Camera");
        speed = 5;
        EstaPulando = false;
    }

    // Update is called once per frame
    void Update()
    {
        Mover();
        Pulo();
        // The two-argument Vector3 sets z to 0, so the camera's depth is overwritten along with
        // its position on every frame.
        cameraPos.transform.position = new Vector3(rig.transform.position.x + 4, rig.transform.position.y + 1.5f);

    }

    private void Mover()
    {
        float V = Input.GetAxis("Horizontal");
        rig.velocity = new Vector2(V * speed, rig.velocity.y);

        if (V > 0)
        {
            if (anim.GetBool("Pulando") == false)
            {
                anim.SetBool("Andando", true);
            }
            transform.eulerAngles = new Vector3(0f, 0f, 0);
        }

        if (V < 0)
        {
            if (anim.GetBool("Pulando") == false)
            {
                anim.SetBool("Andando", true);
            }
            // A 180-degree turn on y mirrors the character for leftward movement. A V of exactly 0
            // keeps the last facing.
            transform.eulerAngles = new Vector3(0f, 180f, 0);
        }

        if (V == 0)
        {
            anim.SetBool("Andando", false);
        }

    }

    private void Pulo()
    {
        if (Input.GetButtonDown("Jump"))
        {
            if (EstaPulando == false)
            {
                pulo.Play();
                // This branch does not set EstaPulando. It becomes true only when the last layer-8
                // contact ends in OnCollisionExit2D.
                rig.AddForce(new Vector2(0, ForcaPulo), ForceMode2D.Impulse);

                // Arms the one allowed mid-air jump. The second impulse is ForcaPulo + 1, so a
                // ForcaPulo of 7 gives 8.
                duploPulo = true;
                anim.SetBool("Pulando", true);
                anim.SetBool("Andando", false);

            }
            else
            {
                if (duploPulo == true)
                {
                    pulo.Play();
                    rig.AddForce(new Vector2(0, ForcaPulo + 1), ForceMode2D.Impulse);
                    duploPulo = false;
                }
            }

        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.layer == 8)
        {
            numeroDeColisoes++;
            EstaPulando = false;
            anim.SetBool("Pulando", false);
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.layer == 8)
        {
            numeroDeColisoes--;
            if (numeroDeColisoes == 0)
            {
                // Airborne only when the count reaches 0, so walking across joined ground pieces
                // does not count as jumping.
                EstaPulando = true;
            }
        }

    }


}
