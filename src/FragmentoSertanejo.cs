using UnityEngine;

/// <summary>
/// Collectible fragment for the Centro-Oeste level. Collecting it stores FragmentoCentro as 3, the
/// same key and value BauCentroOeste writes.
/// </summary>
public class FragmentoSertanejo : MonoBehaviour
{
    public GameObject frag; //fragmento
    public GameObject fumaca; //particulas
    public GameObject fragCentro; //fragmento caso o jogador passe a fase e volte
    public AudioSource MusicColeta; //musica coleta de fragmento

    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, so the collectible shows until 3 is stored by either script.
        if (PlayerPrefs.GetInt("FragmentoCentro") == 3)
        { //se o jogador já passou de fase
            frag.SetActive(false); //desativa o fragmento para não aparecer
            fragCentro.SetActive(true); //ativa o outro fragmento de volta
        }
        else
        { //caso o jogador não tenha passado de fase
            frag.SetActive(true); //deixa o fragmento ligado
            fragCentro.SetActive(false); //deixa o fragmento centro desativado
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    //detecta a colisão entre objetos. no caso, com o player
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //verifica se o player está próximo do objeto
        if (collision.gameObject.tag == "player")
        { //se o player estiver próximo do objeto
            fragCentro.SetActive(true); //mostra o fragmento de coleta
            fumaca.SetActive(true); //mostra as particulas
            PlayerPrefs.SetInt("FragmentoCentro", 3); //salva a informação que o fragmento foi coletado 
            MusicColeta.Play(); //tocando som de coleta de fragmento
            // During the one-second delay, another entry by the player runs this block again.
            Destroy(this.gameObject, 1f); //destroi o fragmento depois de um segundo
        }
    }
}
