/*
 * Acts as the stage exit. When the player enters with FragmentoNordeste at 4 (the value
 * BauNordeste saves), it stops the characters, plays the win effects and loads AnimaMapa5 after
 * ten seconds. Otherwise it shows texto2 for two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PassouDeFase4 : MonoBehaviour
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
            // A missing key reads as 0, so the player can't pass until the chest has been solved
            // and closed.
            if (PlayerPrefs.GetInt("FragmentoNordeste") == 4)
            {
                PlayerPrefs.SetInt("FaseAtual", 4);

                Personagem.speed = 0;
                Feminino1.speed = 0;
                particulas.SetActive(true);
                texto1.SetActive(true);
                music.Stop();

                musicWin.Play();

                Invoke("Mapa", 10f);
            }

            // This is the exact complement of the first check, so each entry runs one branch only.
            if (PlayerPrefs.GetInt("FragmentoNordeste") != 4)
            {
                particulas.SetActive(false);
                texto2.SetActive(true);

                Invoke("apagaTexto", 2);
            }
        }
    }
    void apagaTexto()
    {
        texto2.SetActive(false);
    }

    void Mapa()
    {
        SceneManager.LoadScene("AnimaMapa5");
    }
}
