using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chest for the Sudeste level. It asks one of three random questions and, when closed, stores
/// FragmentoSudeste as 2. PassouDeFase2 checks that exact value before letting the level end.
/// </summary>
public class BauSudeste : MonoBehaviour
{
    public GameObject bau; //variável do bau
    public LayerMask playerLayer; //layer para interagir
    public GameObject aperteX; //aviso do botão x
    public GameObject fragSudeste; //objeto fragmento da segunda fase
    public GameObject tela; //objeto tela do bau aberto
    /// <summary>
    /// Holds 1 to 6. Draws 1 and 4 mean question 1, 2 and 5 question 2, 3 and 6 question 3. The
    /// answer buttons read it, so it must not change while an answer is pending.
    /// </summary>
    int sorteio; //variável para sorteio de perguntas. aleatório
    public Text pergunta; //variável para inserir a pergunta
    public Text resp1; //variável para inserir resposta 1
    public Text resp2; //variável para inserir resposta 2
    public Text resp3; //variável para inserir resposta 3
    public Text resp4; //variável para inserir resposta 4
    /// <summary>
    /// True while a question is on screen, so a second X press does not draw a new question over
    /// the one being answered.
    /// </summary>
    public bool respondendo; //para fazer pergunta uma por uma
    public Button resp1bt; //botao da resposta 1
    public Button resp2bt; //botao da resposta 2
    public Button resp3bt; //botao da resposta 3
    public Button resp4bt; //botao da resposta 4
    public AudioSource acertou; //som para quando acertou
    public AudioSource errou; //som para quando errou
    public GameObject telaPerguntas; //objeto caixa de perguntas
    public GameObject telaAcertou; //objeto caixa de acerto
    public GameObject telaErrou; //objeto caixa de erro


    // Start is called before the first frame update
    void Start()
    {
        //condicão que verifica se o player já passou de fase
        if (PlayerPrefs.GetInt("FragmentoSudeste") == 2)
        { //se já passou de fase 
           // A stored 2 means the chest was closed on an earlier visit, so the fragment is shown
           // directly.
           bau.SetActive(false); // desativa o bau
           fragSudeste.SetActive(true); //mostra o fragmento
        }
        else
        { //se ainda não passou de fase
            // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save always lands here
            // and shows the chest.
            bau.SetActive(true); //mostra o bau
            fragSudeste.SetActive(false); //desativa o fragmento
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame because the prompt and the X key are checked here rather than in a
        // trigger callback.
        Interage(); //chama função para interagir
    }

    //Chama o bau
    public void Interage()
    {
        //condição que verifica se o player está próximo do  bau
        if (Physics2D.OverlapCircle(transform.position, 1f, playerLayer) != null) 
        { //se o player estiver próximo do bau
            // The prompt stays on while any collider on playerLayer is within 1 world unit of this
            // object's position.
            aperteX.SetActive(true); //aparece o aviso para aperta x
            // X is read only while the screen is closed, so the questions never cover a result.
            if (Input.GetKeyDown(KeyCode.X) && tela.activeSelf == false) 
            { //se apertar x
                tela.SetActive(true); //a tela de abrir o bau aparece
                telaPerguntas.SetActive(true); //liga a caixa de pergunta
                // Both characters are frozen through their static speed because only one of them
                // is active, and this script does not check which.
                Personagem.speed = 0; //personagem fica parado
                Feminino1.speed = 0; //personagem fica parado
                // A new question is drawn only when none is open.
                if (respondendo == false) 
                { //se o jogador ainda n tiver respondido, chama a caixa de pergunta
                    CaixaPerguntas();
                }
            }
        }
        else
        { //se o player não estiver próximo do bau
            aperteX.SetActive(false); //esconde o aviso de aperte X 
        }
    }

    //Botão fechar depois do bau aberto
    public void btFechar()
    {
        // Restores speed to 5 for both characters, undoing the 0 set in Interage.
        Personagem.speed = 5; //liga o movimento do player
        Feminino1.speed = 5; //liga o movimento do player
        respondendo = false; //desativa a caixa de perguntas
        tela.SetActive(false); //esconde a tela
        telaAcertou.SetActive(false); //checa se a tela de acerto está desligada, caso esteja, ele desliga
        // PassouDeFase2 lets the level end only when this key is 2, and Start hides the chest on
        // later loads.
        PlayerPrefs.SetInt("FragmentoSudeste", 2); //diz para o jogo que o jogador já passou na fase
        fragSudeste.SetActive(true); //mostra o fragmento
        // Destroys the object this script is on, which also stops Interage from running.
        Destroy(this.gameObject); //detroe o objeto
    }
    //Faz o sorteio da perguntas
    public void CaixaPerguntas()
    {
        // Set before drawing so Interage will not draw again. Random.Range with ints excludes the
        // upper bound, so the draw is 1 to 6 and each question has a 2 in 6 chance.
        respondendo = true;
        //Sorteio
        sorteio = Random.Range(1, 7);
        //Perguntas para o sorteio 1 e 4
        if (sorteio == 1 || sorteio == 4)
        { //se o sorteio for 1 ou 4, os textos da Pergunta1 aparecem
            // Example: a draw of 4 shows question 1, whose correct option is the fourth button.
            // The btResp methods hardcode which slot is right, so moving an answer text to another
            // slot means changing them too.
            Pergunta1(); //Chama a pergunta 1
        }
        else if (sorteio == 2 || sorteio == 5) //se o sorteio for 2 ou 5, os textos da Pergunta2 aparecem
        {
            //Perguntas para o sorteio 2 e 5
            Pergunta2(); //Chama a pergunta 2
        }
        else if (sorteio == 3 || sorteio == 6) //se o sorteio ofr 3 ou 6, os textos da Pergunta3 aparecem
        {
            //Perguntas para o sorteio 3 e 6
            Pergunta3(); //Chama a pergunta 3
        }
    }

    //Insere os textos na primeira pergunta
    public void Pergunta1()
    {
        //Pergunta  
        pergunta.text = "O que pode ser observado no primeiro cenário urbano da Região Sudeste?";
        //resposta 1
        resp1.text = "Montanhas cobertas de neve";
        //resposta 2
        resp2.text = "Campos extensos com fazendas";
        //resposta 3
        resp3.text = "Praias paradisíacas";
        //resposta 4
        resp4.text = " Uma cidade cheia de prédios, carros e latas de lixo";
    }
    //Insere os textos na segunda pergunta
    public void Pergunta2()
    {
        //Pergunta
        pergunta.text = "Qual é o famoso monumento que pode ser visto na praia de Copacabana no segundo cenário?";
        //Resposta 1
        resp1.text = "Pão de Açúcar";
        //Resposta 2
        resp2.text = "Cristo Redentor";
        //Resposta 3
        resp3.text = "Arcos da Lapa";
        //Resposta 4
        resp4.text = " Estátua da Liberdade";
    }
    //Insere os textos na terceira pergunta
    public void Pergunta3()
    {
        //Pergunta
        pergunta.text = "Qual é a capital do estado de São Paulo, que faz parte da Região Sudeste do Brasil?";
        //Resposta 1
        resp1.text = "Rio de Janeiro";
        //Resposta 2
        resp2.text = "São Paulo";
        //Resposta 3
        resp3.text = "Belo Horizonte";
        //Resposta 4
        resp4.text = "Vitória";
    }

    //Botão da resposta 1
    public void btResp1()
    {
        //Desativa os botões para só poder responder a pergunta uma vez
        desativaBts();
        //Se cair no sorteio 1 ou 4, a resposta 1 é errada
        if (sorteio == 1 || sorteio == 4)
        {
            // Option 1 is wrong for all three questions, so every branch has the same outcome. The
            // buttons were disabled first, so a second click within the 2 seconds cannot queue
            // another Invoke.
            resp1bt.GetComponent<Image>().color = Color.red; //mostra que a respota está errada
            // Invoke finds the method by its name string, so renaming chamaTelaErrou breaks the
            // call without a compile error. The 2-second delay keeps the color and sound visible
            // before the box changes.
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada
        }
        //Se cair no sorteio 2 ou 5, a resposta 1 é errada
        else if (sorteio == 2 || sorteio == 5)
        {
            resp1bt.GetComponent<Image>().color = Color.red; //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada

        }
        //Se cair no sorteio 3 ou 6, a resposta 1 é errada
        else if (sorteio == 3 || sorteio == 6)
        {
            resp1bt.GetComponent<Image>().color = Color.red; //mostra que a respota está errada
            errou.Play(); //toca o sopm de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada

        }
    }
    //Botão da resposta 2
    public void btResp2()
    {
        //Desativa os botões para só poder responder a pergunta uma vez
        desativaBts();
        //se cair no sorteio 1 ou 4, a resposta 2 é errada
        if (sorteio == 1 || sorteio == 4)
        {
            resp2bt.GetComponent<Image>().color = Color.red;  //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada

        }
        //Se cair no sorteio 2 ou 5, a resposta 2 é correta
        else if (sorteio == 2 || sorteio == 5)
        {
            // Option 2 is correct for questions 2 and 3, which are draws 2, 3, 5 and 6.
            resp2bt.GetComponent<Image>().color = Color.green; //mostra que a respota está certa
            acertou.Play(); //toca o som de certo
            //chama a caixa de correto depois de 2 segundos
            Invoke("chamaTelaAcertou", 2f);

            print("Certo"); //informa que a resposta está certa

        }
        //se cair no sorteio 3 ou 6, a resposta 2 é correta
        else if (sorteio == 3 || sorteio == 6)
        {
            resp2bt.GetComponent<Image>().color = Color.green;  //mostra que a respota está certa
            acertou.Play(); //toca o som de certo
            //chama a caixa de correto depois de 2 segundos
            Invoke("chamaTelaAcertou", 2f);

            print("Certo"); //informa que a resposta está certa
        }
    }
    //Botão da resposta 3
    public void btResp3()
    {

        //Desativa os botões para só poder responder a pergunta uma vez
        desativaBts();
        //Se cair no sorteio 1 ou 4, a resposta 3 é errada
        if (sorteio == 1 || sorteio == 4)
        {
            // Option 3 is wrong for all three questions.
            resp3bt.GetComponent<Image>().color = Color.red;  //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada
        }
        //Se cair no sorteio 2 ou 5, a resposta 3 é errada
        else if (sorteio == 2 || sorteio == 5)
        {
            resp3bt.GetComponent<Image>().color = Color.red;  //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada
        }
        //Se cair no sorteio 3 ou 6, a resposta 3 é errada
        else if (sorteio == 3 || sorteio == 6)
        {
            resp3bt.GetComponent<Image>().color = Color.red;  //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada
        }
    }
    //Botão da resposta 4
    public void btResp4()
    {
        //Desativa os botões para só poder responder a pergunta uma vez
        desativaBts();
        //Se cair no sorteio 1 ou 4, a resposta 4 é correta
        if (sorteio == 1 || sorteio == 4)
        {
            // Option 4 is correct only for question 1, which is draws 1 and 4.
            resp4bt.GetComponent<Image>().color = Color.green;  //mostra que a respota está certa
            acertou.Play(); //toca o som de certo
            //chama a caixa de correto depois de 2 segundos
            Invoke("chamaTelaAcertou", 2f);

            print("Certo"); //informa que a resposta está certa
        }
        //Se cair no sorteio 2 ou 5, a resposta 4 é errada
        else if (sorteio == 2 || sorteio == 5)
        {
            resp4bt.GetComponent<Image>().color = Color.red;  //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errou");//informa que a resposta está errada
        }
        //Se cair no sorteio 3 ou 6, a resposta 4 é errada
        else if (sorteio == 3 || sorteio == 6)
        {
            resp4bt.GetComponent<Image>().color = Color.red; //mostra que a respota está errada
            errou.Play(); //toca o som de errado
            //chama a caixa de errado depois de 2 segundos
            Invoke("chamaTelaErrou", 2f);

            print("Errado"); //informa que a resposta está errada
        }
    }
    //Função para desativar os botões (serve para o jogador só poder escolher uma alternativa por vez)
    public void desativaBts()
    {
        //Desativa o interactable o botão resposta 1
        resp1bt.interactable = false;
        //Desativa o interactable o botão resposta 2
        resp2bt.interactable = false;
        //Desativa o interactable o botão resposta 3
        resp3bt.interactable = false;
        //Desativa o interactable o botão resposta 4
        resp4bt.interactable = false;
    }
    //Função para ativar os botões, usado quando a resposta está errada, para voltar a responder
    public void ativaBts()
    {
        //ativa o interactable o botão resposta 1
        resp1bt.interactable = true;
        //ativa o interactable o botão resposta 2
        resp2bt.interactable = true;
        //ativa o interactable o botão resposta 3
        resp3bt.interactable = true;
        //ativa o interactable o botão resposta 4
        resp4bt.interactable = true;
    }
    //função para chamar a telaAcertou
    private void chamaTelaAcertou()
    {
        // The buttons are not re-enabled here, so no further answer can be given on this chest
        // after a correct one.
        telaPerguntas.SetActive(false); //desativa a caixa de pergunta
        telaAcertou.SetActive(true); //ativa a caixa de certo
    }
    //Função para chamar a telaErrou
    private void chamaTelaErrou()
    {
        // After a wrong answer the buttons are re-enabled and reset to white so the next question
        // starts clean. respondendo stays true.
        telaPerguntas.SetActive(false); //desativa a caixa de pergunta
        telaErrou.SetActive(true); //ativa a caixa de errado
        ativaBts(); //ativa os botões
        //desativa a cor do botão resp1
        resp1bt.GetComponent<Image>().color = Color.white;
        //desativa a cor do botão resp2
        resp2bt.GetComponent<Image>().color = Color.white;
        //desativa a cor do botão resp3
        resp3bt.GetComponent<Image>().color = Color.white;
        //desativa a cor do botão resp4
        resp4bt.GetComponent<Image>().color = Color.white;
    }
    //Botão tentar depois do errado
    public void btTentar()
    {
        // Draws before the box is shown, so the new text is already in place when it appears. The
        // same question can come up again, with a 2 in 6 chance.
        CaixaPerguntas(); //cria outras perguntas, caso o jogador erre a última
        telaErrou.SetActive(false); //desativa a caixa errada
        telaPerguntas.SetActive(true); //ativa a caixa pergunta
    }
}
