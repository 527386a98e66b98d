using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Controller for the final boss stage: records stage 5, shows the chosen character and plays the
/// victory sequence once the boss has no lives left.
/// </summary>
public class ControllerFaseFinal : MonoBehaviour
{
    public Text quantMoedas;
    public Text quantVidas;
    public AudioSource musicVida;
    //Personagem feminino
    public GameObject PersonagemPrincipal;
    public GameObject PersonagemFeminino1;
    public UnityEngine.UI.Image ImGPerPrincipal;
    public UnityEngine.UI.Image ImGPerFeminino1;

    bool controlaVidaBoss = true;

    public GameObject fragFinal;
    public AudioSource muscVitoria;
    public AudioSource muscAtual;

    //Control mudança de hub
    public GameObject hub1;
    public GameObject hub2;
    public AudioSource MusicColeta;

    void Start()
    {
        // Stage 5 makes the menu's continue button reopen this scene directly instead of the map.
        PlayerPrefs.SetInt("FaseAtual", 5);
        // Each start of the stage, a retry too, gives the boss and the player their 3 duel lives.
        InimigoBos.vidasDoBoss = 3;
        InimigoBos.vidasDoPlayer = 3;
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();
        fragFinal.SetActive(false);

        //ativando persoangens escolhidos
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
        //validadando moedas
        quantMoedas.text = PlayerPrefs.GetInt("QuantMoedas").ToString();
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();

        //valida vidas do boss caso o boss percar todas vida 
        if(InimigoBos.vidasDoBoss == 0 && controlaVidaBoss == true)
        {
            //setActive
            hub2.SetActive(false);
            hub1.SetActive(true);
            // The one-second delay leaves time for the HUD to switch before the player is frozen
            // and the fragment appears.
            Invoke("animFrag", 1f);
            controlaVidaBoss = false;
        }
    }

    //adiciona aniamação de vitoria caso vida do boss zerar
    void animFrag()
    {
        controlaVidaBoss = false;
        //paralizando o player
        Personagem.speed = 0;
        Feminino1.speed = 0;

        muscAtual.Stop();
        muscVitoria.Play();
        fragFinal.SetActive(true);
        MusicColeta.Play();

    }
}
