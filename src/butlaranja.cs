/*
 * Checks presses for the orange lane with entry events rather than stay events: OnTriggerEnter2D
 * sets teste_laranja to 2 and plays feedback when a collider tagged "laranja" enters, and
 * OnTriggerExit2D clears it. chamar only reports hits through the static pode, which zerar resets
 * after 0.3 s; there is no miss penalty, and in this class only perder lowers life.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class butlaranja : MonoBehaviour {

    public int teste_laranja;
    public static int pode;
    public int pode2;
    public int test;
    public AudioSource acert;
    public Animation toq;
    public int life;
    public static int block;
    public int block2;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerStay2D(Collider2D other){



    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "laranja")
        {
            teste_laranja = 2;
            acert.GetComponent<AudioSource>().Play();
            toq.GetComponent<Animation>().Play("b1");
        }
    }

    IEnumerator zerar(){
        yield return new WaitForSeconds(0.3f);
        pode = 0;
    }

	void OnTriggerExit2D(Collider2D other){

        if (other.tag == "laranja")
        {
            teste_laranja = 0;

        }
    }
	
    public void chamar()
    {


        if (teste_laranja == 2)
        {
            pode = 2;
            StartCoroutine(zerar());
            
        }
    }


    public void sair()
    {

        pode = 0;
    }
    public void perder()
    {
        life = PlayerPrefs.GetInt("life") - 10;
        PlayerPrefs.SetInt("life", life);
    }
	// Update is called once per frame
	void Update () {

        test = teste_laranja;
        pode2 = pode;
        // Copies the saved "btn" value into the static block on every frame.
        block = PlayerPrefs.GetInt("btn");
        life = PlayerPrefs.GetInt("life");
        

       
	}
}
