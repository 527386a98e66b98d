/*
 * Loads the Fim scene 6.5 seconds after this object starts, through a delayed Invoke of
 * chamaCenaVitoria.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChamaTelaFinal : MonoBehaviour
{

    void Start()
    {
        Debug.Log("ChamouTela");
        Invoke("chamaCenaVitoria", 6.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void chamaCenaVitoria()
    {
        SceneManager.LoadScene("Fim");
    }
}
