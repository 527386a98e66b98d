/*
 * A collectible coin. When an object tagged "player" enters its trigger, it adds one to the saved
 * "QuantMoedas", hides its sprite and collider, plays its sound, shows the smoke, and destroys
 * itself one second later.
 */
using UnityEngine;

public class moeda : MonoBehaviour
{
    private SpriteRenderer srMoeda;
    private CircleCollider2D circle;
    public GameObject fumaca;
    public AudioSource musicMoeda;

    // Start is called before the first frame update
    void Start()
    {
        srMoeda = GetComponent<SpriteRenderer>();
        circle = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "player")
        {
            PlayerPrefs.SetInt("QuantMoedas", PlayerPrefs.GetInt("QuantMoedas") + 1);
            srMoeda.enabled = false;
            // With the collider off, no further trigger entries can count the coin again during
            // the one-second delay before it is destroyed.
            circle.enabled = false;
            musicMoeda.Play();
            fumaca.SetActive(true);
            Destroy(gameObject, 1);
        }
    }


}
