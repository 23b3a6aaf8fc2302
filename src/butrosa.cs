/*
 * Handles the pink lane: a collider tagged "rosa" entering the trigger sets teste_rosa to 2 with a
 * sound and animation, and leaving clears it. chamar raises the static pode to 2 for 0.3 s on a
 * hit and does nothing on a miss; perder subtracts 10 from the "life" value in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class butrosa : MonoBehaviour {

    public int life;
    public int teste_rosa;
    public static int pode;
    public int pode2;
    public int test;
    public AudioSource acert;
    public Animation toq;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerStay2D(Collider2D other){



    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "rosa")
        {
            teste_rosa = 2;
            acert.GetComponent<AudioSource>().Play();
            toq.GetComponent<Animation>().Play("b1");
        }
    }

	void OnTriggerExit2D(Collider2D other){

        if (other.tag == "rosa")
        {
            teste_rosa = 0;

        }
    }
	
    public void perder()
    {
        life = PlayerPrefs.GetInt("life") - 10;
        PlayerPrefs.SetInt("life", life);  
    }
    IEnumerator zerar(){
        yield return new WaitForSeconds(0.3f);
        pode = 0;
    }
    public void chamar()
    {


        if (teste_rosa == 2)
        {
            pode = 2;
            // The flag is not cleared here, so repeated calls keep scoring until OnTriggerExit2D
            // resets it.
            StartCoroutine(zerar());
            
        }
    }


    public void sair()
    {

        pode = 0;
    }
	// Update is called once per frame
	void Update () {

        test = teste_rosa;
        pode2 = pode;
        life = PlayerPrefs.GetInt("life");

       
	}
}
