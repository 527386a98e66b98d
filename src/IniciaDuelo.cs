using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trigger at the boss arena door: closes the arena, swaps the HUD and music, spawns the boss, and
/// mirrors the duel lives on the heart icons.
/// </summary>
public class IniciaDuelo : MonoBehaviour
{
    public GameObject Porta;
    public Collider2D collider;
    public GameObject Inimigo;
    public GameObject hub1;
    public GameObject hub2;

    public GameObject ImgPerso;
    public GameObject ImgF1;
    public AudioSource portaSom;

    //controle do som
    public AudioSource music;
    public AudioSource music2;
    public GameObject placa;

    //Controle vidas do player
    public UnityEngine.UI.Image perV1;
    public UnityEngine.UI.Image perV2;
    public UnityEngine.UI.Image perV3;

    //Controle vidas do boss
    public UnityEngine.UI.Image bossV1;
    public UnityEngine.UI.Image bossV2;
    public UnityEngine.UI.Image bossV3;


    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("Personagem")==0)
        {
            ImgPerso.SetActive(true);
        }
        else
        {
            ImgF1.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        //controle vidas do player
        //chama metodo quando colide com os dois
        if (InimigoBos.vidasDoPlayer == 2)
        {
            perV3.enabled = false;
        }else if (InimigoBos.vidasDoPlayer == 1)
        {
            perV3.enabled = false;
            perV2.enabled = false;
        }else if(InimigoBos.vidasDoPlayer == 0)
        {
            perV3.enabled = false;
            perV2.enabled = false;
            perV1.enabled = false;
        }

        //controle vidas do boss
        if(InimigoBos.vidasDoBoss == 2)
        {
            bossV3.enabled = false;
        }
        else if (InimigoBos.vidasDoBoss == 1)
        {
            bossV3.enabled = false;
            bossV2.enabled = false;
        }else if(InimigoBos.vidasDoBoss == 0)
        {
            bossV3.enabled = false;
            bossV2.enabled = false;
            bossV1.enabled = false;
        }
    }

    private void OnCollisionEnter2D(Collision2D colisao)
    {
        if(colisao.gameObject.tag == "player")
        {
            //parar musica e altrar hub atual
            music.Stop();
            //chama anim porta
            Porta.SetActive(true);
            portaSom.Play();
            // The collider is disabled so the duel sequence cannot start a second time.
            collider.enabled = false;
            placa.SetActive(false);
            // Timings: HUD and music change after 1 second, and the boss appears after 3 seconds,
            // after the door.
            Invoke("AtivaHubSom", 1f);
            //instancia inimigo
            Invoke("AtivaInimigo", 3f);
        }
    }

    void AtivaHubSom()
    {
        hub1.SetActive(false);
        music2.Play();
        hub2.SetActive(true);
    }

    void AtivaInimigo()
    {
        Inimigo.SetActive(true);
    }
}
