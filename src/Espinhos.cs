/*
 * A hazard. When an object tagged "player" collides with it, it takes one life from the saved
 * count and loads the life-lost scene, or, if no lives remain, sets lives to 0 and loads the
 * game-over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Espinhos : MonoBehaviour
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
            PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
            // Example: 2 lives become 1 and TelaPerdeuVida loads; 1 life becomes 0 and
            // TelaGameOver loads.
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
