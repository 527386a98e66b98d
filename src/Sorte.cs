/*
 * Runs a one-time prize draw on a block when an object tagged player hits it: the block flickers
 * through random Sorte sprites for about 2 s, then the last pick grants a life, adds 50 coins,
 * takes coins or a life, or gives nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Scripting;

public class Sorte : MonoBehaviour
{
    public SpriteRenderer bloco;
    int sorteia;
    bool jasorteou;
    public AudioSource somBom;
    public AudioSource somRuim;

    void Start()
    {
        bloco.sprite = Resources.Load<Sprite>("Sorte");
        jasorteou = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        // The tag check is case-sensitive, and jasorteou is only reset in Start, so each block
        // draws once per scene load.
        if (collision.gameObject.tag =="player" && jasorteou == false)
        {
            StartCoroutine("ativaSorteio");
        }
    }
    public IEnumerator ativaSorteio()
    {
        // Set before the first wait, so touches during the draw start no other one.
        jasorteou = true;
        for(int i = 0; i<= 30; i++)
        {
        // Random.Range with ints excludes the max, so sorteia is 1 to 4; 31 passes with a 0.07 s
        // wait each take about 2.2 s.
        sorteia = Random.Range(1,5);
        bloco.sprite = Resources.Load<Sprite>("Sorte"+sorteia.ToString());
        yield return new WaitForSeconds(.07f);
        sorteia = Random.Range(1,5);
        bloco.sprite = Resources.Load<Sprite>("Sorte"+sorteia.ToString());
        }
        if(sorteia == 1)
        {
            somBom.Play();
            PlayerPrefs.SetInt("vidas",PlayerPrefs.GetInt("vidas")+1);
        }
        else if (sorteia == 2)
        {
            somBom.Play();
            PlayerPrefs.SetInt("QuantMoedas",PlayerPrefs.GetInt("QuantMoedas") +50);
        }
        else if (sorteia == 3)
        {
            
            somRuim.Play();
            if (PlayerPrefs.GetInt("QuantMoedas") <= 50)
            {
                PlayerPrefs.SetInt("QuantMoedas", 0);
                PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("vidas") - 1);
            }
            else
            {
                PlayerPrefs.SetInt("QuantMoedas", PlayerPrefs.GetInt("QuantMoedas") - 50);
            }
        }
        else
        {
            somRuim.Play();
        }
        
    }
}
