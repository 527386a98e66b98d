using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Front and back hitboxes of the boss: touching them costs the player one duel life and puts the
/// character back at the arena centre.
/// </summary>
public class FrenteCosta : MonoBehaviour
{
    public GameObject personagemP;
    public GameObject personagemF1;

    //som e particula
    public AudioSource personagemLevouDano;
    public GameObject particulaPersonagem;

    private bool colisaoProcessada = false;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D colisao)
    {
        // verifica se já processou a colisão e se a colisão é com o jogador
        if (!colisaoProcessada && colisao.gameObject.tag == "player")
        {
            colisaoProcessada = true; // marca que a colisão foi processada

            //valida personagem e joga ele para o centro do cenario
            if (PlayerPrefs.GetInt("Personagem") == 0)
            {
                personagemLevouDano.Play();
                particulaPersonagem.SetActive(true);
                personagemP.transform.position = new Vector3(77.43f, -0.07f, 1f);
                InimigoBos.vidasDoPlayer -= 1;
                Invoke("paraParticula", 1f);
                Debug.Log("Descoutou do p");
            }
            else if (PlayerPrefs.GetInt("Personagem") == 1)
            {
                personagemLevouDano.Play();
                particulaPersonagem.SetActive(true);
                personagemF1.transform.position = new Vector3(77.43f, -0.07f, 1f);
                InimigoBos.vidasDoPlayer -= 1;
                Invoke("paraParticula", 1f);
                Debug.Log("Descoutou do f");
            }
        }
    }

    private void OnCollisionExit2D(Collision2D colisao)
    {
        if (colisao.gameObject.tag == "player")
        {
            colisaoProcessada = false; // Reinicia a flag quando a colisão terminar
        }
    }

    void paraParticula()
    {
        particulaPersonagem.SetActive(false);
    }

}
