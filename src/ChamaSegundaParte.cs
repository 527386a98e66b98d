using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Teleport trigger. When the player enters, it freezes both characters, shows the effect and loads
/// the second part of the level two seconds later.
/// </summary>
public class ChamaSegundaParte : MonoBehaviour
{
    public GameObject efeito; //objeto do player teleportando
    public AudioSource teleport; //som do teleporte
    // Start é chamado antes do primeiro frame do update
    void Start()
    {

    }

    // Update é chamado uma vez por frame
    void Update()
    {

    }

    //detecta a colisão entre objetos. no caso, com o player
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //verifica se o player está próximo do objeto para carregar outra cena
        if (collision.gameObject.tag == "player")
        { //se o player estiver próximo do objeto
            // The tag comparison is case-sensitive, so the player object must be tagged exactly
            // "player".
            Personagem.speed = 0; //personagem fica parado
            Feminino1.speed = 0; //player feminino fica parado
           efeito.SetActive(true); //ativa o efeito do player teleportando
            teleport.Play(); //toca o som de teleporte
            //chama a função para ir para mudar a cena depois de um tempo
            Invoke("SegundaParte", 2f);
        }
    }
    //Função para o jogador ir para a segunda parte da fase
    private void SegundaParte()
    {
        // Loaded by name, so it must match a scene in the build settings.
        SceneManager.LoadScene("03 Fase 0201"); //carrega a cena
    }
}
