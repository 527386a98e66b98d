/*
 * Handles an NPC conversation. Every frame that the player is within one unit, it shows the X
 * prompt, and pressing X hides the HUD object and opens the dialogue. Out of range, it restores
 * the HUD and hides both the prompt and the dialogue. btVamosLa loads the scene "03 Fase 06
 * Final".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class controllerNPC : MonoBehaviour
{
    public LayerMask playerLayer;

    public GameObject aperteX;
    public GameObject dialogo1;
    public GameObject hub;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Interage();
    }

    public void Interage()
    {
        if (Physics2D.OverlapCircle(transform.position, 1, playerLayer) != null)
        {
            aperteX.SetActive(true);
            if (Input.GetKeyDown(KeyCode.X))
            {
                hub.SetActive(false);
                dialogo1.SetActive(true);
            }
        }
        else
        {
            // This branch runs on every frame the player is out of range, so hub is kept active
            // and the dialogue closed there.
            hub.SetActive(true);
            aperteX.SetActive(false);
            dialogo1.SetActive(false);
        }
    }

    public void btFechar()
    {
        // Closing only hides the dialogue. hub stays hidden until the player leaves range, or
        // until X opens the dialogue again.
        dialogo1.SetActive(false);
    }

    public void btVamosLa()
    {
        SceneManager.LoadScene("03 Fase 06 Final");
    }

    private void FixedUpdate()
    {
        
    }

}
