using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Walking can enemy. It patrols horizontally, turns when it meets something on layer, dies when
/// stomped and otherwise kills the player.
/// </summary>
public class Lata : MonoBehaviour
{

    Rigidbody2D rig;
    public float speed;
    public Transform rigthCol;
    public Transform leftCol;
    public Transform headPoint;

    bool colliding;
    public LayerMask layer;

    public BoxCollider2D boxCollider2D; //collider2D da latinha
    public CircleCollider2D circleCollider2D; //colldier2D da bolinha da latinha

    public AudioSource die; //Som das latinhas quando morrem

    private bool descontoVida; //variável pra controlar o desconto de vida do Player

    private bool playerDestruido; //variável pra controlar quando o player for destroído

    // Start is called before the first frame update
    void Start()
    {

        rig = GetComponent<Rigidbody2D>();
        descontoVida = false; //variável fica falsa no inicio, até quando for feito o desconto de vida
    }

    // Update is called once per frame
    void Update()
    {
        // Only x is overwritten each frame, so gravity still drives the vertical velocity.
        rig.velocity = new Vector2(speed, rig.velocity.y);

        // True whenever any collider on layer crosses the segment between the two side points.
        colliding = Physics2D.Linecast(rigthCol.position, leftCol.position, layer); //checa se está colidindo com algo da layer

        if (colliding == true) //se a latinha estiver colidindo
        {
            transform.localScale = new Vector2(transform.localScale.x * -1, transform.localScale.y); //vira a latinha para o outro lado
            speed = -speed;  //a latinha inverte a direção
        }
    }
    //Quando o player colidir com o inimigo
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "player") //se colidir com o player
        {
            // It counts as a stomp when the first contact point is above headPoint. Once the
            // player has been killed, this branch is skipped for later contacts.
            if (collision.contacts[0].point.y - headPoint.position.y > 0 && playerDestruido == false) //Ponto de contato.Y - ponto de contato da cabeça. POS.Y - Y ELE EST ACIMA DO PONTO DA CABEÇA, 
                                 //COLIDE PELA PARTE DE CIMA. CASO ELE COLIDA ELE CHECA ELE COLIDIR CERTO 
                                 //PARA DESTRUIR A LATINHA
            {
                // An upward impulse of 3 bounces the player off the can.
                collision.gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 3, ForceMode2D.Impulse);
                speed = 0; //a latinha para
                die.Play(); //tocando som de quando a latinha é destruida

                // With colliders off and a kinematic body, the dying can neither touches nor is
                // pushed during the 1 second before it is removed.
                boxCollider2D.enabled = false; //deixa a latinha sem collider
                circleCollider2D.enabled = false; //deixa a bolinha sem collider
                rig.bodyType = RigidbodyType2D.Kinematic; //deixa a latinha cinemática
                Destroy(this.gameObject, 1); //destroi a latinha
            }
            else
            { //se a latinha não colidir certo
                //Player destruido
                playerDestruido = true;
                Destroy(collision.gameObject); //destroi o objeto de colisão, no caso, o player

                //Se o desconto ainda não aconteceu
                if (descontoVida == false)
                {
                    // Only the first fatal contact costs a life, even if more collisions arrive
                    // before the scene changes.
                    descontoVida = true; //a variável passa a ser verdadeira, pra não descontar outra vida caso aconteça alguma outra colisão
                    PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1); //tira uma vida do player
                }

                // Example: 2 lives become 1, so TelaPerdeuVida loads. 1 life becomes 0, so
                // TelaGameOver loads.
                if (PlayerPrefs.GetInt("vidas") >= 1)
                { //se a quantidade de vida do player for maior ou igual a 1
                    SceneManager.LoadScene("TelaPerdeuVida"); //Chama a cena de perdeu vida se o jogador ainda tiver vidas
                }
                else
                { //se quantidade de vida for igual a 0
                    // If vidas was already 0 before the hit it is now -1, and this stores it back
                    // as 0.
                    PlayerPrefs.SetInt("vidas", 0); //Salva a informação de vida(nesse caso, já é 0)
                    SceneManager.LoadScene("TelaGameOver"); //chama a cena de game over se o player perder todas as vidas
                }
            }




        }
    }
}
