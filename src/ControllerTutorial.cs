using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial scene flow: opening dialogue, control screen for the chosen character, second dialogue,
/// then movement is unlocked and the tutorial can be finished.
/// </summary>
public class ControllerTutorial : MonoBehaviour
{
    public Text texto; //Para ver texto no jogo
    string textoDialogo;
    float tempo = 0; //validar tempo
    public GameObject caixaDialogo;
    public GameObject caixaTutorial;
    public GameObject caixaTutorialFem2;
    public GameObject ativaBtVamos;
    public GameObject ativaBtFechar;
    public GameObject ativaBtFinalizarTutorial;

    //Personagem feminino
    public GameObject PersonagemPrincipal;
    public GameObject PersonagemFeminino1;

    // Start is called before the first frame update
    void Start()
    {
        //zerando velociadade do personagem
        Personagem.speed = 0;
        Feminino1.speed = 0;

        if (PlayerPrefs.GetInt("Personagem") == 0)
        {
            PersonagemPrincipal.SetActive(true);
            PersonagemFeminino1.SetActive(false);
        }
        else
        {
            PersonagemPrincipal.SetActive(false);
            PersonagemFeminino1.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The label is refreshed every frame from textoDialogo, so changing the string is enough to
        // change the dialogue.
        texto.text = textoDialogo;
        // The chosen character's Start, which runs after this script's, sets the speed to 5 again,
        // so it stays 0 here until the dialogue is closed and the finish button shows.
        if (ativaBtFinalizarTutorial.activeSelf == false)
        {
            Personagem.speed = 0;
            Feminino1.speed = 0;
        }
        //validando tempo para mostrar ao player
        tempo = tempo + Time.deltaTime;

        //validando tempo para aparecer texto na tela 
        if (tempo > 1.5 && tempo < 2)
        {
            ativaBtVamos.SetActive(true);
            caixaDialogo.SetActive(true);
            chamaTexto1();
        }
    }

    public void chamaTexto1()
    {
        textoDialogo = "Antes de comerçarmos nossa jornada, precisamos aprender algumas coisinhas. Primeiro, precisamos saber como nos movimentar por aqui e subir nas plataformas mais altas."; 
    }

    public void btVamos()
    {
        caixaDialogo.SetActive(false);
        ativaBtVamos.SetActive(false);

        if (PlayerPrefs.GetInt("Personagem") == 0)
        {
            //abrir tela de tutorial
            caixaTutorial.SetActive(true);
        }
        else
        {
            caixaTutorialFem2.SetActive(true);
        }
    }

    public void btFecharTutorial()
    {
        caixaTutorial.SetActive(false);
        caixaTutorialFem2.SetActive(false);
        ativaBtFechar.SetActive(true);

        Invoke("chamaTexto2", 1f);
    }

    public void chamaTexto2()
    {
        textoDialogo = "Muito bem! Aprendemos a nos movimentar pelo cenario.\nSe você quiser começar a jogar, basta apertar o botão finalizar tutorial que estará localizado na parte superior da tela no canto direito";
        caixaDialogo.SetActive(true);
    }

    public void fecharCaixaDialogo()
    {
        caixaDialogo.SetActive(false);
        Personagem.speed = 5;
        Feminino1.speed = 5;
        ativaBtFinalizarTutorial.SetActive(true);
    }

    public void finalizarTutorial()
    {
        // Stage 0 makes the map start at the first region.
        PlayerPrefs.SetInt("FaseAtual", 0);
        UnityEngine.SceneManagement.SceneManager.LoadScene("AnimaMapa1");
    }
}
