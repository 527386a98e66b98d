/*
 * Keeps a saved sound on/off setting: Start restores it from AudioOn (default 1, on), VolumeGame
 * flips and saves it, and AtualizarSom applies it to the global listener volume and the button
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Som : MonoBehaviour
{
    public Image imagemSom;
    private bool audioOn = true;

    private void Start()
    {
        audioOn = PlayerPrefs.GetInt("AudioOn", 1) == 1;
        AtualizarSom();
    }

    public void VolumeGame()
    {
        audioOn = !audioOn;
        AtualizarSom();

        PlayerPrefs.SetInt("AudioOn", audioOn ? 1 : 0);
        PlayerPrefs.Save();
    }

    private void AtualizarSom()
    {
        if (audioOn)
        {
            AudioListener.volume = 0.5f;
            imagemSom.sprite = Resources.Load<Sprite>("soundON");
        }
        else
        {
            AudioListener.volume = 0f;
            imagemSom.sprite = Resources.Load<Sprite>("soundOFF");
        }
    }
}
