using UnityEngine;

/// <summary>
/// Floor object; its collision handler reacts to the player tag but does nothing.
/// </summary>
public class Piso : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "player")
        {
        }
    }
}
