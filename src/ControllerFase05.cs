/*
 * Sets up the Norte stage HUD: it records stage 4 as current and shows the chosen character and
 * its portrait. Every frame it copies the saved coins and lives into the labels and trades 100
 * coins for one extra life.
 */
using UnityEngine;
using UnityEngine.UI;
public class ControllerFase05 : MonoBehaviour
{
    public Text quantMoedas;
    public Text quantVidas;
    public AudioSource musicVida;
    //Personagem feminino
    public GameObject PersonagemPrincipal;
    public GameObject PersonagemFeminino1;
    public UnityEngine.UI.Image ImGPerPrincipal;
    public UnityEngine.UI.Image ImGPerFeminino1;
    void Start()
    {
        // ControllerMapa reads this value to place the map marker, and ControllerTelas reads it to
        // pick the scene to reload.
        PlayerPrefs.SetInt("FaseAtual", 4);
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

        //ativando persoangens escolhidos
        if(PlayerPrefs.GetInt("Personagem")==0)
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
        //validadando moedas
        quantMoedas.text = PlayerPrefs.GetInt("QuantMoedas").ToString();
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

        // Reaching 100 sets coins back to 0 rather than subtracting 100, so 103 coins would become
        // 0 coins and one extra life.
        if(PlayerPrefs.GetInt("QuantMoedas")>=100)
        {
            PlayerPrefs.SetInt("QuantMoedas", 0);
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") + 1);
            musicVida.Play();
        }
    }
}
