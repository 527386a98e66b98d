using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// End trigger for the Sudeste level. The player passes only when FragmentoSudeste is 2, the value
/// BauSudeste writes when its chest is closed.
/// </summary>
public class PassouDeFase2 : MonoBehaviour
{
    public GameObject particulas; //objeto de particulas 3d de passar de fase
    public AudioSource musicWin; //som de passar de fase
    public AudioSource music; //musica de fundo
    public GameObject texto1; // objeto com o primeiro texto caso o jogador passe de fase
    public GameObject texto2; // objeto com o segundo texto caso o jogador não colete o fragmento e chegue ao final da fase

    //Start is called before the first frame update
    void Start()
    {

    }

    //Update is called once per frame
    void Update()
    {

    }
    //detecta a colisão entre objetos
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //verifica se o player está próximo do objeto
        if (collision.gameObject.tag == "player")
        { //se o player estiver próximo do objeto
            //se coletou o fragmento da fase sudeste
            if (PlayerPrefs.GetInt("FragmentoSudeste") == 2)
            {
                // Sets FaseAtual to 2, the same value ControllerFase03 writes in its own Start.
                PlayerPrefs.SetInt("FaseAtual", 2); //diz para o jogo qual é a próxima fase a ser aberta
                Personagem.speed = 0;//personagem fica parado
                Feminino1.speed = 0;//personagem fica parado
                particulas.SetActive(true); //liga as particulas do passou de fase
                texto1.SetActive(true); //liga o texto
                music.Stop();//parar a música de fundo
                musicWin.Play();//toca o som passou de fase
                // The 10 seconds keep the win sound and particles running before AnimaMapa3 loads.
                // Mapa is called by name.
                Invoke("Mapa", 10f); //chama função para ir para a próxima fase depois de 10 segundos
            }
            //se não coletou o fragmento
            else if (PlayerPrefs.GetInt("FragmentoSudeste") != 2)
            {
                // Without the fragment the player only sees texto2 for 2 seconds, and each new
                // entry shows it again.
                particulas.SetActive(false);
                texto2.SetActive(true); //ativa o objeto de texto diferente
                Invoke("apagaTexto", 2f); //desativa depois de 2 segundos
            }
        }
    }
    //Função para apagar o texto2
    void apagaTexto()
    {
        // desativa o objeto
        texto2.SetActive(false);
    }
    //Função para Passar de fase
    private void Mapa()
    {
        SceneManager.LoadScene("AnimaMapa3"); //carrega a cena da animação do mapa
    }
}
