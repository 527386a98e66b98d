/*
 * Runs a question chest: while the player is within one unit and presses X, it freezes both
 * characters and shows one of three randomly drawn questions. CaixaPerguntas stores the draw in
 * sorteio, and the four answer handlers read that same field, so a question must be drawn before
 * any answer is handled. A wrong answer leads to a retry through btTentar. Closing after a right
 * answer saves FragmentoNordeste as 4, shows the fragment and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class BauNordeste : MonoBehaviour
{
    public GameObject bau;
    public LayerMask playerLayer;

    public GameObject aperteX;

    public GameObject fragNordeste;

    public GameObject tela;

    /// <summary>
    /// Holds the last draw, 1 to 6. Draws n and n+3 share a question, and every answer handler
    /// branches on this value.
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


    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so a new save shows the chest. Only the 4 written by
        // btFechar swaps the chest for the fragment.
        if (PlayerPrefs.GetInt("FragmentoNordeste") == 4)
        {
            bau.SetActive(false);
            fragNordeste.SetActive(true);
        }
        else
        {
            bau.SetActive(true);
            fragNordeste.SetActive(false);
        }  
    }

    // Update is called once per frame
    void Update()
    {
        Interage();
    }

    public void Interage()
    {
        // Any collider on playerLayer within radius 1 of this object counts as nearby. The prompt
        // hides again as soon as there is none.
        if (Physics2D.OverlapCircle(transform.position, 1f, playerLayer) != null)
        {
            aperteX.SetActive(true);

            // X is read only while the screen is closed, so the questions never cover a result.
            if (Input.GetKeyDown(KeyCode.X) && tela.activeSelf == false)
            {

                tela.SetActive(true);

                telaPerguntas.SetActive(true);

                // Both speed fields are reached through class names, so they are static and shared
                // with every other script that sets them; btFechar restores them to 5.
                Personagem.speed = 0;
                Feminino1.speed = 0;

                // respondendo stops a later X press from drawing a new question while one is
                // still open.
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

        // The saved 4 is what Start checks on later loads and what PassouDeFase4 requires before
        // it ends the stage.
        PlayerPrefs.SetInt("FragmentoNordeste", 4);
        fragNordeste.SetActive(true);

    
        // Destroying the object also ends the Update polling, so the chest can't be reopened in
        // this scene.
        Destroy(this.gameObject);
       
    }

    public void CaixaPerguntas()
    {
        respondendo = true;

        // The int overload of Random.Range excludes its upper bound, so this yields 1 to 6. For
        // example, 5 falls in the second pair and shows Pergunta2.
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
        // Only the four shared labels are filled here. Which one is right is decided by the
        // branches in btResp1 to btResp4.
        pergunta.text = "Além da areia e dos coqueiros, o que é característico do primeiro cenário na Região Nordeste?";

        resp1.text = "Fogueiras de São João";
        resp2.text = "Trio elétrico e guarda-chuvas de frevo";
        resp3.text = "Montanhas cobertas de neve";
        resp4.text = "Campos de girassóis";
    }

    public void Pergunta2()
    {
        pergunta.text = "O que é encontrado no segundo cenário da Região Nordeste, representando uma paisagem mais seca?";

        resp1.text = "Campos de arroz";
        resp2.text = "Lagos cristalinos";
        resp3.text = "Árvores sem folhas e cactus";
        resp4.text = "Campos de trigo";
    }

    public void Pergunta3()
    {
        pergunta.text = "O que é típico do terceiro cenário na Região Nordeste, associado às festividades de São João?";

        resp1.text = "Desfile de escolas de samba";
        resp2.text = " Fogueira de São João e bandeirinhas";
        resp3.text = "Deserto de areia";
        resp4.text = "Campos de café";
    }

    public void btResp1()
    {
        // Disabling all four buttons first stops a second click from queuing another Invoke during
        // the two-second delay.
        desativaBts();

        // Every branch here marks the first answer wrong, whichever question was drawn.
        if (sorteio == 1 || sorteio == 4)
        {
            resp1bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            // Invoke finds its target by name, so renaming chamaTelaErrou or chamaTelaAcertou
            // would break the result screens with no compile error.
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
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

        if (sorteio == 1 || sorteio == 4)
        {
            // The second answer is right for draws 1 and 4 (Pergunta1) and 3 and 6 (Pergunta3),
            // and wrong for 2 and 5.
            resp2bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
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

        if (sorteio == 1 || sorteio == 4)
        {
            resp3bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");

        }
        else if (sorteio == 2 || sorteio == 5)
        {
            // The third answer is right only for draws 2 and 5, the question set by Pergunta2.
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

        // As in btResp1, every branch treats the fourth answer as wrong.
        if (sorteio == 1 || sorteio == 4)
        {
            resp4bt.GetComponent<Image>().color = Color.red;
            errou.Play();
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


    /// <summary>
    /// The buttons stay disabled and green here, because the way on from this screen is btFechar,
    /// which destroys the object.
    /// </summary>
    void chamaTelaAcertou()
    {
        telaPerguntas.SetActive(false);
        telaAcertou.SetActive(true);
    }

    void chamaTelaErrou()
    {
        telaPerguntas.SetActive(false);
        telaErrou.SetActive(true);
        // Re-enabling the buttons and turning them back to white undoes the answer handler, so the
        // retry starts with every answer selectable and uncoloured.
        ativaBts();

        resp1bt.GetComponent<Image>().color = Color.white;
        resp2bt.GetComponent<Image>().color = Color.white;
        resp3bt.GetComponent<Image>().color = Color.white;
        resp4bt.GetComponent<Image>().color = Color.white;
    }

    public void btTentar()
    {
        // A fresh draw may repeat the last question. respondendo is already true and stays so.
        CaixaPerguntas();
        telaErrou.SetActive(false);
        telaPerguntas.SetActive(true);
    }

}
