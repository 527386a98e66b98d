/*
 * An end-of-level trigger. When an object tagged "player" enters it with the southern fragment
 * flag saved, it records FaseAtual as 1, freezes both characters, shows particles and the first
 * text, and swaps the music. Ten seconds later it loads "AnimaMapa2". Without the flag, it shows
 * the second text for two seconds instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PassouFase : MonoBehaviour
{
    public GameObject particulas;
    public AudioSource musicWin;
    public AudioSource music;
    public GameObject texto1;
    public GameObject texto2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "player")
        {
            if (PlayerPrefs.GetInt("FragmentoSul") == 1)
            {
                PlayerPrefs.SetInt("FaseAtual", 1);
                Personagem.speed = 0;
                Feminino1.speed = 0;
                particulas.SetActive(true);
                texto1.SetActive(true);
                music.Stop();
                musicWin.Play();
                // Invoke resolves "Mapa" by name, so renaming that method requires updating this
                // string. The delay is 10 seconds.
                Invoke("Mapa", 10f);
            }
            else if (PlayerPrefs.GetInt("FragmentoSul") != 1)
            {
                particulas.SetActive(false);
                texto2.SetActive(true);
                // apagaTexto hides the second text after 2 seconds, so touching the trigger again
                // shows the text once more.
                Invoke("apagaTexto", 2f);
            }
        }
    }

    void apagaTexto()
    {
        texto2.SetActive(false);
    }

    void Mapa()
    {
        SceneManager.LoadScene("AnimaMapa2");
    }
}
