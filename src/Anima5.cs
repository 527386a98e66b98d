/*
 * Plays the chosen character's animation, shows its position object after it, and loads the map
 * scene with FaseAtual stored as 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Anima5 : MonoBehaviour
{
    public GameObject PosicaoAtual;
    public GameObject Animacao;
     public GameObject PosicaoAtualFem;
    public GameObject AnimacaoFem;
    void Start()
    {

        Invoke("Anima", 0.5f);
        Invoke("Controle", 2.5f);

    }

    // Update is called once per frame
    void Update()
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

        // Any Personagem value other than 0 takes the Fem branch, so only the non-Fem objects need
        // to be assigned when the key is 0 or unset.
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
        PlayerPrefs.SetInt("FaseAtual", 4);
        SceneManager.LoadScene("02 Mapa");

    }
}
