/*
 * Sets up the HUD for the stage: it records FaseAtual as 3, activates the saved character and its
 * portrait, and then refreshes the coin and life counts from PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerFase4 : MonoBehaviour
{
    //TEXTOS
    public Text quantMoedas;
    public Text quantVidas;


    //AUDIO
    public AudioSource musicVida;

    //PERSONAGENS
    public GameObject PersonagemPrincipal;
    public GameObject PersonagemFeminino1;

    //UIIMAGE
    public Image ImGPerPrincipal;
    public Image ImGPerFeminino1;


    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("FaseAtual", 3);

        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

        // Any value other than 0, including a stored 1 or any larger number, selects the second
        // character and its portrait.
        if (PlayerPrefs.GetInt("Personagem") == 0)
        {
            PersonagemPrincipal.SetActive(true);
            PersonagemFeminino1.SetActive(false);

            ImGPerPrincipal.enabled = true;
            ImGPerFeminino1.enabled = false;
        }
        else
        {
            PersonagemPrincipal.SetActive(false);
            PersonagemFeminino1.SetActive(true);

            ImGPerPrincipal.enabled = false;
            ImGPerFeminino1.enabled = true;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        quantMoedas.text = PlayerPrefs.GetInt("QuantMoedas").ToString();

        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

        // Each 100 coins buy one life. For example, with 100 coins and 2 lives, the coins become 0
        // and the lives 3. Any coins over 100 are dropped by the reset.
        if (PlayerPrefs.GetInt("QuantMoedas") >= 100)
        {
            PlayerPrefs.SetInt("QuantMoedas", 0);
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") + 1);
            
            musicVida.Play();
        }

    }
}
