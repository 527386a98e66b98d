using UnityEngine;
using UnityEngine.SceneManagement;


public class ControllerSelecao : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Personagem 0 selects the male character, 1 the female; the Anima scripts test only for 0.
    /// </summary>
    public void BtM()
    {
        // Stored before LoadScene so later scenes read the choice.
        PlayerPrefs.SetInt("Personagem", 0);

        SceneManager.LoadScene("Tutorial");
    }

      public void BtF()
    {
        PlayerPrefs.SetInt("Personagem", 1);

        SceneManager.LoadScene("Tutorial");
    }
}
