/*
 * Acts as the stage exit. When the player enters the trigger with FragmentoCentro at 3, it stops
 * the characters, plays the win effects and loads AnimaMapa4 after ten seconds. Otherwise it shows
 * texto2 for two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PassouDeFase3 : MonoBehaviour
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
            if (PlayerPrefs.GetInt("FragmentoCentro") == 3)
            {
                PlayerPrefs.SetInt("FaseAtual", 3);

                Personagem.speed = 0;
                Feminino1.speed = 0;
                particulas.SetActive(true);
                texto1.SetActive(true);
                music.Stop();

                musicWin.Play();

                // The ten-second delay lets the win music and particles play before the map scene
                // loads.
                Invoke("Mapa", 10f);
            }

            // The key does not change between the two checks, so exactly one of these two blocks
            // runs on each entry.
            if (PlayerPrefs.GetInt("FragmentoCentro") != 3)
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
        SceneManager.LoadScene("AnimaMapa4");
    }
}
