using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Patrol enemy: walks at a constant speed, turns around when its wall probe hits the layer, and
/// either dies to a stomp or kills the player on any other contact.
/// </summary>
public class Cobra : MonoBehaviour
{

    //Validações 
    private Rigidbody2D rig;
    public float speed = 2.5f;

    //Validação Colider
    public Transform rigthCol; // quebra e retorna
    public Transform leftCol;

    public Transform headPoint; // detecção de cabeça

    private bool colliding;
    public LayerMask layer;

    //deletar se morrer
    public BoxCollider2D boxCollider2D;
    public AudioSource die; // som de morte

    private bool descontoVida;

    //variaveis para aplicar vidas
    private bool playerDestruido = false;
    void Start()
    {

        //validando componente
        rig = GetComponent<Rigidbody2D>();

        descontoVida = false;

    }

    // Update is called once per frame
    void Update()
    {
        // Only the horizontal velocity is forced each frame; the vertical component is kept so
        // gravity still applies.
        rig.velocity = new Vector2(speed, rig.velocity.y);

        // The probe is a segment between the two child points, so any collider on the layer
        // crossing it triggers a turn.
        colliding = Physics2D.Linecast(rigthCol.position, leftCol.position, layer);

        if (colliding)
        {
            // Mirroring the scale also mirrors the probe points, which keeps the turn consistent
            // with the new direction.
            transform.localScale = new Vector2(transform.localScale.x * -1, transform.localScale.y);
            // Flipping the sign reverses direction; a speed of zero (after death) stays zero.
            speed *= -1f;

            
        }
    }

    //nova funcionalidade para o inimigo mamar o personagem
    private void OnCollisionEnter2D(Collision2D collision)
    {
        //chama efeito morto caso pular na cabeça dele
        if(collision.gameObject.tag == "player" )
        {
            //descobrindo a posição onde colidiu com o inimigo
            if (collision.contacts[0].point.y - headPoint.position.y > 0 && !playerDestruido)
            {
                //impulsionando o persoanagem ao acertar a cabeça do inimigo
                collision.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 3, ForceMode2D.Impulse);

                //desativando o inmigo e tocando o som de morte
                speed = 0;
                // Collider and physics are disabled so the dying enemy cannot hit the player again
                // during the one-second delay before destruction.
                die.Play();
                boxCollider2D.enabled = false;
                rig.bodyType = RigidbodyType2D.Kinematic;

                //destruindo o objto
                Destroy(gameObject, 1);

            }
            //caso for colisão ativa o efeito do personagem sendo destruido pelo inimigo e desconta vida
            else
            {

                playerDestruido = true;
                Destroy(collision.gameObject);
                // The flag makes sure one enemy takes at most one life even if several contacts
                // arrive before the scene changes.
                if (descontoVida == false)
                {
                    descontoVida = true;
                    PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
                }



                //valida tela de vida ou game over
                if (PlayerPrefs.GetInt("vidas") >= 1)
                {
                    SceneManager.LoadScene("TelaPerdeuVida");
                }
                else
                {
                    // The stored lives are clamped to zero so the game over path never leaves a
                    // negative count saved.
                    PlayerPrefs.SetInt("vidas", 0);
                    SceneManager.LoadScene("TelaGameOver");
                }


            }
            

        }
    }
}
