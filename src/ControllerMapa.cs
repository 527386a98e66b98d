/*
 * Drives the region map. On start it shows the saved lives and coins, activates only the chosen
 * character's marker and HUD, moves both markers to the spot for the saved FaseAtual, and labels
 * the region. Pressing Enter loads the stage scene for the same FaseAtual value, and btInicio
 * returns to the menu. Values 0 to 4 map to regions and scenes in the same order in Start and
 * Update. Any other value leaves the markers where the scene placed them and the label unchanged,
 * and Enter then does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ControllerMapa : MonoBehaviour
{
    public GameObject PosicaoPersonagem;
    public GameObject HubPersonagem;

    //Feminino1
    public GameObject PosicaoFeminino1;
    public GameObject HubFeminino1;
    public Text texto;
    public Text vidas;
    public Text moedas;

    // Start is called before the first frame update
    void Start()
    {
        vidas.text = PlayerPrefs.GetInt("vidas").ToString();
        moedas.text = PlayerPrefs.GetInt("QuantMoedas").ToString();


        //controle de personagem fase
        if(PlayerPrefs.GetInt("Personagem") == 0)
        {
            HubPersonagem.SetActive(true);
            PosicaoPersonagem.SetActive(true);
            HubFeminino1.SetActive(false);
            PosicaoFeminino1.SetActive(false);

        }
        else
        {
            HubPersonagem.SetActive(false);
            PosicaoPersonagem.SetActive(false);
            HubFeminino1.SetActive(true);
            PosicaoFeminino1.SetActive(true);

        }

        //controle de fase 
        if (PlayerPrefs.GetInt("FaseAtual") == 0)
        {
            texto.text = "Fase: Região Sul";
            // Both markers are moved, including the inactive one, so both always agree with
            // FaseAtual.
            PosicaoPersonagem.transform.position = new Vector2(0.17f, -2.82f);
            PosicaoFeminino1.transform.position = new Vector2(0.17f, -2.82f);
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 1)
        {
            texto.text = "Fase: Região Sudeste";
            PosicaoPersonagem.transform.position = new Vector2(1.30f, -1.39f);
            PosicaoFeminino1.transform.position = new Vector2(1.30f, -1.39f);

        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 2)
        {
            texto.text = "Fase: Região Centro-Oeste";
            PosicaoPersonagem.transform.position = new Vector2(-0.17f, -0.57f);
            PosicaoFeminino1.transform.position = new Vector2(-0.17f, -0.57f);
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 3)
        {
            texto.text = "Fase: Região Nordeste";
            PosicaoPersonagem.transform.position = new Vector2(1.98f, 0.64f);
            PosicaoFeminino1.transform.position = new Vector2(1.98f, 0.64f);
        }
        else if(PlayerPrefs.GetInt("FaseAtual") == 4)
        {
            texto.text = "Fase: Região Norte";
            PosicaoPersonagem.transform.position = new Vector2(-0.84f, 1.69f);
            PosicaoFeminino1.transform.position = new Vector2(-0.84f, 1.69f);
        }
    
        


    }

    // Update is called once per frame
    void Update()
    {
        // Accepts the main Return key on the frame it is pressed and the keypad Enter key while it
        // is held.
        if(Input.GetKeyDown(KeyCode.Return) || Input.GetKey("enter"))
        {
            if(PlayerPrefs.GetInt("FaseAtual") == 0)
            {
                SceneManager.LoadScene("03 Fase 01");
            }
            else if (PlayerPrefs.GetInt("FaseAtual") == 1)
            {
                SceneManager.LoadScene("03 Fase 02");
            }
            else if(PlayerPrefs.GetInt("FaseAtual") == 2)
            {
                SceneManager.LoadScene("03 Fase 03");
            }
            else if (PlayerPrefs.GetInt("FaseAtual") == 3)
            {
                SceneManager.LoadScene("03 Fase 04");
            }
            else if (PlayerPrefs.GetInt("FaseAtual") == 4)
            {
                SceneManager.LoadScene("03 Fase 05");
            }
        }
    }

    /// <summary>
    /// Called from a UI button. It goes to the main menu without changing saved progress.
    /// </summary>
    public void btInicio()
    {
        SceneManager.LoadScene("01 Menu");
    }
}
