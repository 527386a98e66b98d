/*
 * Runs the main menu. On start it sets saved lives back to 3 when fewer than 1 remain, and each
 * frame it enables the continue button only when the saved Intro flag is 1. The button handlers
 * load the other menu scenes, quit, or confirm a new game, which resets progress and starts the
 * intro.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControllerMenuScript : MonoBehaviour
{
    public GameObject submenuNovojogo;
    public UnityEngine.UI.Button continuar;
    public UnityEngine.UI.Image btContinuarCor;
  // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, so a first run also starts with 3 lives.
        if(PlayerPrefs.GetInt("vidas")< 1)
        {
            PlayerPrefs.SetInt("vidas", 3);
        }
        print(PlayerPrefs.GetInt("vidas"));
       
    }

    // Update is called once per frame
    void Update()
    {
        //valida botao continuar
        if (PlayerPrefs.GetInt("Intro") ==1)
        {
            continuar.interactable = true;
            btContinuarCor.color = Color.white;
        }
        else
        {
            continuar.interactable = false;
            btContinuarCor.color = Color.gray;
        }
    }

    public void btNovoJogo()
    {
        submenuNovojogo.SetActive(true);
    }

    public void btContinuar()
    {
        // The final stage and the Sudeste second part (12) are not on the map, so continuing into
        // them skips the map.
        if (PlayerPrefs.GetInt("FaseAtual") == 5)
        {
            SceneManager.LoadScene("03 Fase 06 Final");
        }
        else if (PlayerPrefs.GetInt("FaseAtual") == 12)
        {
            SceneManager.LoadScene("03 Fase 0201");
        }
        else
        {
            SceneManager.LoadScene("02 Mapa");
        }
    }

    public void btSobre()
    {
        SceneManager.LoadScene("01 Sobre");
    }

    public void btAprenda()
    {
        SceneManager.LoadScene("01 Aprenda");
    }

    public void btCreditos()
    {
        SceneManager.LoadScene("01 Creditos");
    }

    public void btSair()
    {
        Application.Quit();
    }

    public void btSim()
    {
        // These values are reset after LoadScene is called, which still works because the switch
        // happens on a later frame. The Intro flag is not cleared here.
        PlayerPrefs.SetInt("FaseAtual", 0);
        SceneManager.LoadScene("Intro");
        PlayerPrefs.SetInt("vidas", 3);
        PlayerPrefs.SetInt("QuantMoedas", 0);
        PlayerPrefs.SetInt("FragmentoSul", 0);
        PlayerPrefs.SetInt("FragmentoSudeste", 0);
        PlayerPrefs.SetInt("FragmentoCentro", 0);
        PlayerPrefs.SetInt("FragmentoNordeste", 0);

    }

    public void btNao()
    {
        // Closing the confirmation submenu changes no saved values.
        submenuNovojogo.SetActive(false);
    }
}
