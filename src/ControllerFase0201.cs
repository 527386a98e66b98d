using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD for the second part of the level. It mirrors coins and lives each frame and converts 100
/// coins into a life.
/// </summary>
public class ControllerFase0201 : MonoBehaviour
{
    public Text quantMoedas; //variável para cotrolar a quantidade de moedas
    public Text quantVidas; //variável para controlar a quantidade de vidas
    public AudioSource musicVida; //som ao ganhar vida
    public GameObject PersonagemPrincipal; //objeto do personagem principal
    public GameObject PersonagemFeminino1; //objeto do player feminino
    public Image ImGPerPrincipal; //imagem do personagem principal
    public Image ImGPerFeminino1; //imagem do player feminino
    // Start é chamado antes do primeiro frame do update
    void Start()
    {
        // The main menu reads this value to know which level to reopen. It is rewritten each time
        // this scene starts.
        PlayerPrefs.SetInt("FaseAtual", 12); //salva a fase atual (assim o menu principal pode carregar qual fase o jogador está)
        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString(); //mostra na tela a quantidade de vidas que o jogador tem
        //Carrega o player escolhido
        //Só o personagem escolhido é ativado e tem a imagem visível
        if (PlayerPrefs.GetInt("Personagem") == 0)
        { //se o personagem principal estiver selecionado
            // A missing Personagem key reads as 0, so it falls into this branch and picks the main
            // character.
            PersonagemPrincipal.SetActive(true); //ativa ele na cena
            PersonagemFeminino1.SetActive(false);
            ImGPerPrincipal.enabled = true;
            ImGPerFeminino1.enabled = false;
        }
        else
        { //se nao, o feminino1 é o escolhido
            PersonagemPrincipal.SetActive(false);
            PersonagemFeminino1.SetActive(true);
            ImGPerPrincipal.enabled = false;
            ImGPerFeminino1.enabled = true;
        }
    }
    // Update é chamado uma vez por frame
    void Update()
    {
        quantMoedas.text = PlayerPrefs.GetInt("QuantMoedas").ToString(); //mostra a quantidade de moedas coletadas na tela

        quantVidas.text = PlayerPrefs.GetInt("vidas").ToString();//mostra na tela a quantidade de vidas que o jogador tem

        //Ganha uma vida a cada 100 moedas
        //se a quantidade de moedas for maior ou igual a 100
        if (PlayerPrefs.GetInt("QuantMoedas") >= 100)
        {
            // Set to 0 instead of subtracting 100, so 101 coins become 0 and lives go from 2 to 3.
            // Because the coins drop below 100 at once, the sound plays a single time.
            PlayerPrefs.SetInt("QuantMoedas", 0);//zera as moedas
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") + 1); //ganha uma vida
            musicVida.Play();//tocando som de ganhar vida
        }

    }
}
