/*
 * A chest that opens a quiz when the player is within one unit and presses X. The quiz shows one
 * of three questions picked by sorteio, and the answer buttons test sorteio again to judge the
 * choice. After a two-second delay, a right answer shows the success screen and a wrong one shows
 * the error screen, where btTentar draws a new question. btFechar closes the success screen: it
 * saves "FragmentoSul", shows the fragment and removes the chest. Start reads that saved flag, so
 * the chest stays hidden once it has been earned. Opening the quiz freezes both characters by
 * zeroing their static speed, and btFechar sets it back to 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class BauSul : MonoBehaviour
{
    public GameObject bau;

    public LayerMask playerLayer;
    public GameObject aperteX;

    public GameObject fragSul;

    public GameObject tela;

    /// <summary>
    /// Holds a draw from 1 to 6. Values n and n+3 lead to the same question, so each of the three
    /// questions has a 2-in-6 chance, and every answer handler must test both values.
    /// </summary>
    int sorteio;
    public Text pergunta;
    public Text resp1;
    public Text resp2;
    public Text resp3;
    public Text resp4;

    /// <summary>
    /// Set by CaixaPerguntas and cleared by btFechar.
    /// </summary>
    public bool respondendo;

    public Button resp1bt;
    public Button resp2bt;
    public Button resp3bt;
    public Button resp4bt;

    public AudioSource acertou;
    public AudioSource errou;

    public GameObject telaPerguntas;
    public GameObject telaAcertou;
    public GameObject telaErrou;

    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a save with no fragment yet shows the
        // chest and hides the fragment.
        if (PlayerPrefs.GetInt("FragmentoSul") == 1)
        {
            bau.SetActive(false);
            fragSul.SetActive(true);
        }
        else
        {
            bau.SetActive(true);
            fragSul.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Interage();
    }


    public void Interage()
    {
        // Checks every frame for any playerLayer collider within radius 1 of the chest. The X
        // prompt is visible only while one is found.
        if (Physics2D.OverlapCircle(transform.position, 1, playerLayer) != null)
        {
            aperteX.SetActive(true);
            // X is read only while the screen is closed, so the questions never cover a result.
            if (Input.GetKeyDown(KeyCode.X) && tela.activeSelf == false)
            {
                tela.SetActive(true);
                telaPerguntas.SetActive(true);
                // Both speed fields are static, so zeroing them stops whichever character is
                // active without needing a reference to it.
                Personagem.speed = 0;
                Feminino1.speed = 0;
                // A new question is drawn only when none is open.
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
        // 5 is the same value both character scripts assign to speed in their Start.
        Personagem.speed = 5;
        Feminino1.speed = 5;

        respondendo = false;
        tela.SetActive(false);

        telaAcertou.SetActive(false);
        // The flag is saved before the chest is destroyed, so on the next load Start shows the
        // fragment instead of the chest.
        PlayerPrefs.SetInt("FragmentoSul", 1);
        fragSul.SetActive(true);
        // Destroying the chest's GameObject also stops Update, so the X prompt logic no longer
        // runs.
        Destroy(this.gameObject);
    }

    public void CaixaPerguntas()
    {
        respondendo = true;
        // With int arguments, Random.Range excludes the upper bound, so 7 yields values from 1 to
        // 6.
        sorteio = Random.Range(1, 7);
        if (sorteio == 1 || sorteio == 4)
        {
            Pergunta1();
        }
        else if (sorteio == 2 || sorteio == 5)
        {
            Pergunta2();
        }
        else if (sorteio == 3 || sorteio == 6)
        {
            Pergunta3();
        }
    }

    public void Pergunta1()
    {
        pergunta.text = "Qual região do Brasil é o ponto de partida da sua jornada no jogo?";
        resp1.text = "Nordeste";
        resp2.text = "Sudeste";
        resp3.text = "Sul";
        resp4.text = "Centro-Oeste";
    }

    public void Pergunta2()
    {
        pergunta.text = "Qual é o prato típico da Região Sul?";
        resp1.text = "Feijoada";
        resp2.text = "Açaí";
        resp3.text = "Bobó de camarão";
        resp4.text = "Churrasco";
    }

    public void Pergunta3()
    {
        pergunta.text = "Quais são os estados que compõem a Região Sul do Brasil?";
        resp1.text = "Paraná, Santa Catarina e Rio Grande do Sul";
        resp2.text = "São Paulo, Rio de Janeiro e Minas Gerais";
        resp3.text = "Paraná, Santa Catarina e Rio de Janeiro";
        resp4.text = "Mato Grosso, Mato Grosso do Sul e Goiás";
    }

    /// <summary>
    /// Answer key across the four handlers: question 1 (sorteio 1 or 4) is answered by button 3,
    /// question 2 (2 or 5) by button 4, and question 3 (3 or 6) by button 1; button 2 is wrong for
    /// every question. Example: with sorteio 6, btResp1 turns green and the success screen appears
    /// after 2 s.
    /// </summary>
    public void btResp1()
    {
        // Disabling all four buttons first blocks another click during the 2-second delay, which
        // could otherwise schedule both result screens.
        desativaBts();
        if (sorteio == 1 || sorteio == 4)
        {
            resp1bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            // Invoke finds the target method by its name string, so renaming chamaTelaErrou or
            // chamaTelaAcertou requires updating every such string.
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
        else if (sorteio == 2 || sorteio == 5)
        {
            resp1bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
        else if (sorteio == 3 || sorteio == 6)
        {
            resp1bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
        }
    }

    public void btResp2()
    {
        desativaBts();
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
            resp2bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
    }

    public void btResp3()
    {
        desativaBts();
        if (sorteio == 1 || sorteio == 4)
        {
            resp3bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
        }
        else if (sorteio == 2 || sorteio == 5)
        {
            resp3bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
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
        if (sorteio == 1 || sorteio == 4)
        {
            resp4bt.GetComponent<Image>().color = Color.red;
            errou.Play();
            Invoke("chamaTelaErrou", 2f);
            print("Errado");
        }
        else if (sorteio == 2 || sorteio == 5)
        {
            resp4bt.GetComponent<Image>().color = Color.green;
            acertou.Play();
            Invoke("chamaTelaAcertou", 2f);
            print("Certo");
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
    /// Unlike chamaTelaErrou, this leaves the buttons disabled and coloured.
    /// </summary>
    void chamaTelaAcertou()
    {
        telaPerguntas.SetActive(false);
        telaAcertou.SetActive(true);
    }

    /// <summary>
    /// Re-enables the buttons and resets their colour to white, so the question that btTentar draws
    /// next starts with neutral buttons.
    /// </summary>
    void chamaTelaErrou()
    {
        telaPerguntas.SetActive(false);
        telaErrou.SetActive(true);

        ativaBts();

        resp1bt.GetComponent<Image>().color = Color.white;
        resp2bt.GetComponent<Image>().color = Color.white;
        resp3bt.GetComponent<Image>().color = Color.white;
        resp4bt.GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// The new draw can repeat the same question, with a 2-in-6 chance.
    /// </summary>
    public void btTentar()
    {
        CaixaPerguntas();
        telaErrou.SetActive(false);
        telaPerguntas.SetActive(true);
    }
    


}
