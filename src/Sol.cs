using UnityEngine;

/// <summary>
/// Keeps the sun 4 units left of the character on x while its own y and z stay put.
/// </summary>
public class Sol : MonoBehaviour
{
    public GameObject personagem;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        var newPosition = transform.position;
        newPosition.x = personagem.transform.position.x - 4;
        transform.position = newPosition;
    }
}
