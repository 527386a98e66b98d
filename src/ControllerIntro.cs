/*
 * Runs the intro scene. Half a second after start the video is shown and played, and a timer
 * brings up the menu 140 seconds later unless the player skips first. The menu buttons replay the
 * video, open a two-page text summary, or go on to character choice. Most of them also save the
 * Intro flag as 1, which ControllerMenuScript uses to enable its continue button.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ControllerIntro : MonoBehaviour
{
    public VideoPlayer video1;

    public GameObject vid1;
    public GameObject menu;
    public GameObject transcri;
    public GameObject btPular;
    public GameObject texto1;
    public GameObject texto2;
    public GameObject btMais;
    public GameObject btMenos;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("AtivaVideo",0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void AtivaVideo()
    {
        vid1.SetActive(true);
        video1.Play();
        // The menu appears 140 seconds after playback starts; skipping shows it sooner and cancels
        // this pending call.
        Invoke("AtivaMenu", 140f);
    }

    void AtivaMenu()
    {
        vid1.SetActive(false);
        menu.SetActive(true);
    }

    public void BtPlay()
    {
        menu.SetActive(false);
        // Replaying schedules another timer for 140 seconds; skipping cancelled the earlier one.
        Invoke("AtivaVideo", 0.5f);
        PlayerPrefs.SetInt("Intro", 1);
        btPular.SetActive(true);
    }

    public void BtContinuar()
    {
        SceneManager.LoadScene("Escolha");
        // PlayerPrefs is written after LoadScene is called, which still takes effect because the
        // scene switch happens on a later frame.
        PlayerPrefs.SetInt("Intro", 1);
    }

    public void BtX()
    {
        transcri.SetActive(false);
        menu.SetActive(true);
        PlayerPrefs.SetInt("Intro", 1);
    }

    public void BtPular()
    {
        vid1.SetActive(false);
        video1.Stop();
        CancelInvoke("AtivaMenu");
        menu.SetActive(true);
        btPular.SetActive(false);
    }

    public void BtResumo()
    {
        menu.SetActive(false);
        transcri.SetActive(true);
        PlayerPrefs.SetInt("Intro", 1);
        texto1.SetActive(true);
        texto2.SetActive(false);
        btMais.SetActive(true);
        btMenos.SetActive(false);
    }

    /// <summary>
    /// BtLerMais and BtLerMenos swap which of the two text pages is visible and which of the two
    /// page buttons is visible.
    /// </summary>
    public void BtLerMais()
    {
        texto1.SetActive(false);
        texto2.SetActive(true);
        btMais.SetActive(false);
        btMenos.SetActive(true);
    }

    public void BtLerMenos()
    {
        texto1.SetActive(true);
        texto2.SetActive(false);
        btMais.SetActive(true);
        btMenos.SetActive(false);
    }
}
