/*
 * When the player touches this object, the boss is hidden and one second later loses one shared
 * boss life, reappears at a fixed spot with a particle effect, and two seconds after that starts
 * moving again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cabeca : MonoBehaviour
{
    public GameObject boss;
    public InimigoBos bossScript;

    public GameObject particulaBoss;
    public AudioSource bossLevouDano;

    /// <summary>
    /// Blocks repeat hits from the first contact until perdeVida clears it a second later.
    /// </summary>
    private bool colisaoProcessada = false;

    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D colisao)
    {

        if (!colisaoProcessada && colisao.gameObject.tag == "player")
        {
            colisaoProcessada = true; // marca que a colisão foi processada

            bossLevouDano.Play();
            boss.SetActive(false);
            Invoke("perdeVida", 1f);
        } 
    }

    void perdeVida()
    {
        InimigoBos.vidasDoBoss -= 1;
        boss.transform.position = new Vector3(89.42f, -2.2137f, 1f);
        particulaBoss.SetActive(true);
        boss.SetActive(true);
        Invoke("reinicia", 2f);
        colisaoProcessada = false;
        // With 1 life left a hit brings vidasDoBoss to 0, so the particle is hidden at once
        // instead of waiting for reinicia.
        if (InimigoBos.vidasDoBoss == 0)
        {
            particulaBoss.SetActive(false);
        }
    }

    void reinicia()
    {
        particulaBoss.SetActive(false);
        // Deactivating the boss GameObject in OnCollisionEnter2D stopped the coroutines it was
        // running, so its movement is started again here.
        bossScript.IniciarMovimentoDoBoss();
        Debug.Log("Boss levou dano, restam " + InimigoBos.vidasDoBoss.ToString() + " vidas");
    }

}
