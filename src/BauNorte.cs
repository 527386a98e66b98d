/*
 * Runs the same proximity-triggered, three-question quiz as the Northeast chest, with its own
 * question texts and answer key, but it saves nothing. Start leaves the scene as built, so the
 * chest is there on every load. A right answer followed by btFechar activates npc and destroys
 * this object, while a wrong answer loops through the retry screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class BauNorte : MonoBehaviour
{
    

    public GameObject bau;
    public LayerMask playerLayer;

    public GameObject aperteX;

    public GameObject tela;

    /// <summary>
    /// Last draw from CaixaPerguntas, 1 to 6. Draws n and n+3 map to the same question, and all
    /// four answer handlers read it.
    /// </summary>
    int sorteio;

    //Texts
    public Text pergunta, resp1, resp2, resp3, resp4;

    //bool
    public bool respondendo;

    public Button resp1bt, resp2bt, resp3bt, resp4bt;

    public AudioSource acertou, errou;


    public GameObject telaPerguntas;
    public GameObject telaAcertou;
    public GameObject telaErrou;

    public GameObject npc;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Interage();
    }

    public void Interage()
    {
        // Any collider on playerLayer within a radius of 1 counts as the player being near enough
        // to show the prompt.
        if (Physics2D.OverlapCircle(transform.position, 1f, playerLayer) != null)
        {
            aperteX.SetActive(true);

            // X is read only while the screen is closed, so the questions never cover a result.
            if (Input.GetKeyDown(KeyCode.X) && tela.activeSelf == false)
            {

                tela.SetActive(true);

                telaPerguntas.SetActive(true);

                // These are static fields shared across classes, so both characters stop whether
                // or not they are active; btFechar sets them back to 5.
                Personagem.speed = 0;
                Feminino1.speed = 0;

                // Without this check a later X press would draw a different question while one
                // is still open.
                if (respondendo == false)
                {
                    CaixaPerguntas();
                }
            }
        }
        else
        {
            aperteX.SetActive(false);
        }
    }

    public void btFechar()
    {
        Personagem.speed = 5;
        Feminino1.speed = 5;

        respondendo = false;

        tela.SetActive(false);

        telaAcertou.SetActive(false);
        // Revealing npc is the only lasting result of this chest, and it is kept only until the
        // scene reloads.
        npc.SetActive(true);

        
        // Destroying the object stops Update, so no further X press can reopen the quiz.
        Destroy(this.gameObject);
    }

    public void CaixaPerguntas()
    {
        respondendo = true;

        // Random.Range with ints excludes 7, so the draw is 1 to 6. For example, a draw of 6 shows
        // Pergunta3.
        sorteio = Random.Range(1, 7);

        if (sorteio == 1 || sorteio == 4)
        {
            Pergunta1();
        }
        else if(sorteio == 2 || sorteio == 5)
        {
            Pergunta2();
        }
        else if(sorteio == 3 || sorteio == 6)
        {
            Pergunta3();
        }

    }

    public void Pergunta1()
    {
        pergunta.text = "O que é característico do cenário na Região Norte";

        resp1.text = "Floresta exuberante com diversos animais";
        resp2.text = "Deserto de areia";
        resp3.text = "Montanhas cobertas de neve";
        resp4.text = "Campos de trigo";
    }

    public void Pergunta2()
    {
        pergunta.text = "Qual lenda pertencente à Região Norte é mencionada na introdução?";

        resp1.text = "Lendas de pescadores";
        resp2.text = "Mitos sobre serpentes gigantes";
        resp3.text = "Lenda do Boi-Bumbá";
        resp4.text = "Lenda do Curupira";
    }

    public void Pergunta3()
    {
        pergunta.text = "Qual é a lição ensinada pela região Norte, de acordo com a introdução?";

        resp1.text = "A exploração intensiva dos recursos naturais";
        resp2.text = "A harmonia entre homem e natureza é a essência da vida";
        resp3.text = "A conquista de novos territórios";
        resp4.text = "A urbanização acelerada";
    }

    public void btResp1()
    {
        // Buttons are disabled before judging so the delayed result screen can't be triggered
        // twice.
        desativaBts();

        // For Pergunta1 (draws 1 and 4) the first answer is right. For draws 2, 3, 5 and 6 it is
        // wrong.
        if (sorteio == 1 || sorteio == 4)
        {
            resp1bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
        }
        else if(sorteio == 2 || sorteio == 5)
        {
            resp1bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
        else if(sorteio == 3 || sorteio == 6)
        {
            resp1bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
    }

    public void btResp2()
    {
        desativaBts();

        // The second answer is right only for draws 3 and 6, the question set by Pergunta3.
        if (sorteio == 1 || sorteio == 4)
        {
            resp2bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
        else if (sorteio == 2 || sorteio == 5)
        {
            resp2bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
        else if (sorteio == 3 || sorteio == 6)
        {
            resp2bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
        }
    }

    public void btResp3()
    {
        desativaBts();

        // The third answer is right only for draws 2 and 5, the question set by Pergunta2.
        if (sorteio == 1 || sorteio == 4)
        {
            resp3bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");

        }
        else if (sorteio == 2 || sorteio == 5)
        {
            resp3bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
        }
        else if (sorteio == 3 || sorteio == 6)
        {
            resp3bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
    }

    public void btResp4()
    {
        desativaBts();

        // Every branch treats the fourth answer as wrong.
        if (sorteio == 1 || sorteio == 4)
        {
            resp4bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            // Invoke looks up the method by its name string, so that name must match
            // chamaTelaErrou exactly.
            Invoke("chamaTelaErrou", 2f);
            print("Errou");
        }
        else if (sorteio == 2 || sorteio == 5)
        {
            resp4bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errou");
        }
        else if (sorteio == 3 || sorteio == 6)
        {
            resp4bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
    }

    public void desativaBts()
    {
        resp1bt.interactable = false;
        resp2bt.interactable = false;
        resp3bt.interactable = false;
        resp4bt.interactable = false;
    }

    public void ativaBts()
    {
        resp1bt.interactable = true;
        resp2bt.interactable = true;
        resp3bt.interactable = true;
        resp4bt.interactable = true;
    }


    void chamaTelaAcertou()
    {
        telaPerguntas.SetActive(false);
        telaAcertou.SetActive(true);
    }

    void chamaTelaErrou()
    {
        telaPerguntas.SetActive(false);
        telaErrou.SetActive(true);
        // Re-enabling and whitening all four buttons undoes the answer handler's changes before
        // the retry; the right-answer path never does this.
        ativaBts();

        resp1bt.GetComponent<Image>().color = Color.white;
        resp2bt.GetComponent<Image>().color = Color.white;
        resp3bt.GetComponent<Image>().color = Color.white;
        resp4bt.GetComponent<Image>().color = Color.white;
    }

    public void btTentar()
    {
        // Draws again before showing the panel, so the labels already hold the new question when
        // it appears.
        CaixaPerguntas();
        telaErrou.SetActive(false);
        telaPerguntas.SetActive(true);
    }
}
