/*
 * Shows one of six slide objects at a time. btProximo and btAnterior only move the slideAtual
 * counter, keeping it within 1 to 6. Update turns that counter into exactly one active Tela object
 * and five inactive ones on every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Aprenda : MonoBehaviour
{
    /// <summary>
    /// A 1-based index of the visible slide. The two button methods keep it in 1..6, so one branch
    /// of Update's chain always matches.
    /// </summary>
    private int slideAtual;
    public GameObject Tela1, Tela2, Tela3, Tela4, Tela5, Tela6;



    void Start()
    {
        // Starting at 1 makes the first Update show Tela1. A value outside 1..6 matches no branch
        // in Update, so the screens would keep whatever state the scene gave them.
        slideAtual = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Re-applied every frame, so changing slideAtual is enough to switch slides.
        if (slideAtual == 1)
        {
            Tela1.SetActive(true);
            Tela2.SetActive(false);
            Tela3.SetActive(false);
            Tela4.SetActive(false);
            Tela5.SetActive(false);
            Tela6.SetActive(false);
        }
        else if (slideAtual == 2)
        {
            Tela1.SetActive(false);
            Tela2.SetActive(true);
            Tela3.SetActive(false);
            Tela4.SetActive(false);
            Tela5.SetActive(false);
            Tela6.SetActive(false);
        }
        else if (slideAtual == 3)
        {
            Tela1.SetActive(false);
            Tela2.SetActive(false);
            Tela3.SetActive(true);
            Tela4.SetActive(false);
            Tela5.SetActive(false);
            Tela6.SetActive(false);
        }
        else if (slideAtual == 4)
        {
            Tela1.SetActive(false);
            Tela2.SetActive(false);
            Tela3.SetActive(false);
            Tela4.SetActive(true);
            Tela5.SetActive(false);
            Tela6.SetActive(false);
        }
        else if (slideAtual == 5)
        {
            Tela1.SetActive(false);
            Tela2.SetActive(false);
            Tela3.SetActive(false);
            Tela4.SetActive(false);
            Tela5.SetActive(true);
            Tela6.SetActive(false);
        }
        else if (slideAtual == 6)
        {
            Tela1.SetActive(false);
            Tela2.SetActive(false);
            Tela3.SetActive(false);
            Tela4.SetActive(false);
            Tela5.SetActive(false);
            Tela6.SetActive(true);
        }
    }

    /// <summary>
    /// Stops at slide 6, as btAnterior stops at slide 1.
    /// </summary>
    public void btProximo()
    {
        // Example: at 5, one press gives 6, and any further presses leave it at 6.
        if (slideAtual < 6)
        {
            slideAtual++;
        }
    }

    /// <summary>
    /// Mirrors btProximo. At slide 1 a press does nothing, so pressing twice from 2 gives 2 → 1 →
    /// 1.
    /// </summary>
    public void btAnterior()
    {
        if (slideAtual > 1)
        {
            slideAtual--;
        }
    }

       
}
