using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Final boss: patrols back and forth between two points and holds the duel lives as static fields
/// that the head and body hitboxes change.
/// </summary>
public class InimigoBos : MonoBehaviour
{
    public Transform pontoA;  // Ponto inicial
    public Transform pontoB;  // Ponto final
    public float velocidadeMovimento = 3f;
    public float tempoDePausa = 3f;
    private bool indoParaPontoB = true;
    private bool descontoVida = false;
    public Animator animBoss;
    /// <summary>
    /// Static fields survive a scene reload; ControllerFaseFinal gives both sides 3 again each time
    /// the final stage starts, so a retry begins a full duel.
    /// </summary>
    public static int vidasDoBoss = 3;
    public static int vidasDoPlayer = 3;
    public static bool bossPodeMover = true;

    void Start()
    {
        Invoke("IniciarMovimentoDoBoss", 1f); 
    }

    // Update is called once per frame
    void Update()
    {
        // The boss is hidden right away and destroyed half a second later once its lives reach
        // zero or go below.
        if(vidasDoBoss == 0 || vidasDoBoss < 1)
        {
            Destroy(gameObject, 0.5f);
            gameObject.SetActive(false);
        }
        
        // The check repeats on every frame while player lives are 0, so the scene load is
        // requested until it happens.
        if(vidasDoPlayer == 0)
        {
            // Losing the duel costs one saved life, only once while the load is pending.
            if (descontoVida == false)
            {
                descontoVida = true;
                PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
            }
            //valida game over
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

    private IEnumerator MoverBoss()
    {
        // Enquanto o movimento estiver habilitado
        while (bossPodeMover)
        {
            // Mover para o ponto B ou para o ponto A e rotacionar
            if (indoParaPontoB)
            {
                // The rotation angle is applied on arrival: 0° for point B and 180° (Y) for point
                // A, so the boss faces back the way it has to go next.
                yield return StartCoroutine(MoverParaPonto(pontoB, 0f));
            }
            else
            {
                yield return StartCoroutine(MoverParaPonto(pontoA, 180));
            }

            // After each leg the boss pauses, then the target switches; the loop checks
            // bossPodeMover only between legs.
            yield return new WaitForSeconds(tempoDePausa);
            indoParaPontoB = !indoParaPontoB;
        }
    }

    private IEnumerator MoverParaPonto(Transform destino, float rotacao)
    {
        // Exact equality ends the loop because MoverParaPonto settles exactly on the target.
        while (transform.position != destino.position)
        {
            transform.position = Vector3.MoveTowards(transform.position, destino.position, velocidadeMovimento * Time.deltaTime);
            animBoss.SetBool("Andando", true);
            animBoss.SetBool("Parado", false);
            yield return null;  // Esperar até o próximo frame
        }
        animBoss.SetBool("Andando", false);
        animBoss.SetBool("Parado", true);
        transform.rotation = Quaternion.Euler(0, rotacao, 0);
    }

    /// <summary>
    /// Each call starts a new patrol coroutine; the head hitbox calls this after every hit.
    /// </summary>
    public void IniciarMovimentoDoBoss()
    {
        StartCoroutine(MoverBoss());
    }
}
