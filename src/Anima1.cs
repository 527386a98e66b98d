using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the character's intro animation, then shows the map marker and loads the map with
/// FaseAtual set to 0.
/// </summary>
public class Anima1 : MonoBehaviour
{
    public GameObject PosicaoAtual;
    public GameObject Animacao;
     public GameObject PosicaoAtualFem;
    public GameObject AnimacaoFem;
    void Start()
    {

        // Timings chain: animation at 0.5s, swap at 2.5s, map load 0.4s later, so about 2.9s in
        // total.
        Invoke("Anima", 0.5f);
        Invoke("Controle", 2.5f);

    }

    // Update is called once per frame
    void Update()
    {

    }
    void Awake()
    {

    }
    void Anima()
    {
        if (PlayerPrefs.GetInt("Personagem") == 0)

        {
            Animacao.SetActive(true);
        }
        else
        {
            AnimacaoFem.SetActive(true);

        }

    }
    void Controle()
    {

        // Follows the same branch as Anima: 0, or an unset key read as 0, is the main character.
        if (PlayerPrefs.GetInt("Personagem") == 0)

        {
            Animacao.SetActive(false);
            PosicaoAtual.SetActive(true);

        }

        else
        {
            AnimacaoFem.SetActive(false);

            PosicaoAtualFem.SetActive(true);
        }
        Invoke("MapaFase", 0.4f);

    }
    void MapaFase()
    {
        // Must be saved before LoadScene so the map scene reads the new stage index.
        PlayerPrefs.SetInt("FaseAtual", 0);
        SceneManager.LoadScene("02 Mapa");

    }
}
