/*
 * Backs a screen shown between attempts. It shows the chosen character and keeps two labels set to
 * the saved lives. It offers a restart into the stage recorded in FaseAtual, or a return to the
 * menu that clears part of the progress.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ControllerTelas : MonoBehaviour
{
    public Text quantVidas;
    public Text quantVidas2;

    //personagem
    public GameObject personagem;
    public GameObject feminino1;

    // Start is called before the first frame update
    void Start()
    {
        // Only one character is activated and neither is deactivated, so both must start inactive
        // in the scene.
        if (PlayerPrefs.GetInt("Personagem") == 0)
        {
            personagem.SetActive(true);
        }
        else
        {
            feminino1.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        //mostrando vida restante
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();
        quantVidas2.text = PlayerPrefs.GetInt("vidas").ToString();
    }

    public void btRestart()
    {
        // Also covers 12, the second Sudeste part, and 5, the final stage. Any other value leaves
        // this screen open.
        if(PlayerPrefs.GetInt("FaseAtual") == 0)
        {
            SceneManager.LoadScene("03 Fase 01");
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 1)
        {
            SceneManager.LoadScene("03 Fase 02");
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 12)
        {
            SceneManager.LoadScene("03 Fase 0201");
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 2)
        {
            SceneManager.LoadScene("03 Fase 03");
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 3)
        {
            SceneManager.LoadScene("03 Fase 04");
        }
        else if(PlayerPrefs.GetInt("FaseAtual")== 4)
        {
            SceneManager.LoadScene("03 Fase 05");
        }
        else if (PlayerPrefs.GetInt("FaseAtual") == 5)
        {
            SceneManager.LoadScene("03 Fase 06 Final");
        }
    }

    public void btMenu()
    {
        //definindo fase
        PlayerPrefs.SetInt("FaseAtual", 0);
        SceneManager.LoadScene("01 Menu");
        PlayerPrefs.SetInt("QuantMoedas", 0);
        PlayerPrefs.SetInt("FragmentoSul", 0);
        PlayerPrefs.SetInt("Intro", 0);
    }
}
