using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Pit hazard: touching it costs one life and loads the lost-life or game-over screen.
/// </summary>
public class Buraco01 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "player")
        {
            // At 0 lives this gives -1, which the else branch clamps back to 0.
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
            if (PlayerPrefs.GetInt("vidas") >= 1)
            {
                SceneManager.LoadScene("TelaPerdeuVida");
            }
            else
            {

                PlayerPrefs.SetInt("vidas", 0);
                SceneManager.LoadScene("TelaGameOver");
            }
        }
    }
}
