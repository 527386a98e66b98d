/*
 * Level HUD controller. Start enables the main character and its portrait when the saved
 * "Personagem" value is 0, and the female character and her portrait for any other value. Each
 * frame, Update copies the saved coin and life counts into the texts and trades 100 coins for an
 * extra life.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerFase01 : MonoBehaviour
{
    public Text quantMoedas;
    public Text quantVidas;
    public AudioSource musicVida;

    public GameObject PersonagemPrincipal;
    public GameObject PersonagemFeminino1;

    public Image ImGPerPrincipal;
    public Image ImGPerFeminino1;

    // Start is called before the first frame update
    void Start()
    {
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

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

    void Update()
    {
        quantMoedas.text = PlayerPrefs.GetInt("QuantMoedas").ToString();
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

        // Example: once the saved coin count reaches 100, it resets to 0, lives go from 3 to 4,
        // and the life sound plays. The texts were written before this check, so they show the new
        // values on the next frame.
        if (PlayerPrefs.GetInt("QuantMoedas") >= 100)
        {
            PlayerPrefs.SetInt("QuantMoedas", 0);
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") + 1);

            musicVida.Play();
        }

    }
}
