using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Ending scene: resets all saved progress to a new game state and returns to the menu after 60
/// seconds.
/// </summary>
public class Fim : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("FaseAtual", 0);
        PlayerPrefs.SetInt("vidas", 3);
        PlayerPrefs.SetInt("QuantMoedas", 0);
        PlayerPrefs.SetInt("FragmentoSul", 0);
        PlayerPrefs.SetInt("FragmentoSudeste", 0);
        PlayerPrefs.SetInt("FragmentoCentro", 0);
        PlayerPrefs.SetInt("FragmentoNordeste", 0);
        // Setting Intro to 0 disables Continue on the menu until the intro is seen again.
        PlayerPrefs.SetInt("Intro", 0);
        Invoke("menuInicial", 60f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void menuInicial()
    {
        SceneManager.LoadScene("01 Menu");
    }
}
