/*
 * Controls a 2D character, matching the female character's script. Every frame it sets horizontal
 * velocity from input, applies a jump or one double jump as impulses, and keeps the main camera 4
 * units right of and 1.5 units above the body. Contacts with layer 8 are counted, and only a count
 * of zero marks it as jumping. The static speed lets quiz and level-end scripts freeze movement by
 * setting it to 0.
 */
using UnityEngine;

public class Personagem : MonoBehaviour
{
    private Rigidbody2D rig;
    /// <summary>
    /// Shared by all instances. Start sets it back to 5 each time an instance starts.
    /// </summary>
    public static float speed;
    public float ForcaPulo;
    public bool EstaPulando;
    public bool duploPulo;
    private Animator anim;
    public GameObject cameraPos;
    public AudioSource pulo;

    /// <summary>
    /// Number of layer-8 objects touched right now. Enter adds one and exit subtracts one.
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
        // Vector3 built from x and y puts the camera at z 0 on every frame.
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
            // Rotating 180 degrees on y flips the character to face left. No input (V == 0) keeps
            // the current facing and only stops the walk animation.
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
                // EstaPulando stays false after this impulse. It turns true only once the last
                // layer-8 contact ends.
                rig.AddForce(new Vector2(0, ForcaPulo), ForceMode2D.Impulse);

                duploPulo = true;
                anim.SetBool("Pulando", true);
                anim.SetBool("Andando", false);

            }
            else
            {
                if (duploPulo == true)
                {
                    pulo.Play();
                    // The double jump adds one to ForcaPulo, so a ForcaPulo of 6 gives 7, and it
                    // is used up until the next grounded jump re-arms duploPulo.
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
            // Example: standing on two overlapping platforms gives a count of 2; leaving one gives
            // 1, which is still grounded, and leaving both gives 0, which sets EstaPulando.
            if (numeroDeColisoes == 0)
            {
                EstaPulando = true;
            }
        }
    }
}
