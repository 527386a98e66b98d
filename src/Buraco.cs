using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Hole: touching it costs one life and leaves the level.
/// </summary>
public class Buraco : MonoBehaviour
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
            // Lives live in PlayerPrefs so the count survives the scene reload.
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
            if (PlayerPrefs.GetInt("vidas") >= 1)
            {
                SceneManager.LoadScene("TelaPerdeuVida");
            }
            else
            {
                // Clamps at 0 in case the stored count was already 0 or below.
                PlayerPrefs.SetInt("vidas", 0);
                SceneManager.LoadScene("TelaGameOver");
            }
        }

    }
}
