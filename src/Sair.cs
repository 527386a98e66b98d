using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Exit confirmation panel: shows or hides the prompt, or goes back to the menu.
/// </summary>
public class Sair : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject mostra;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void abriTela()
    {
        mostra.SetActive(true);
    }

    public void voltar()
    {
        SceneManager.LoadScene("01 Menu");
    }

    public void nao()
    {
        mostra.SetActive(false);
    }
}
