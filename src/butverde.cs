/*
 * Scores the green lane: OnTriggerStay2D keeps teste_verde at 2 while a collider tagged "verde"
 * overlaps, playing sound and the "b1" animation only when the flag first turns to 2. chamar reads
 * the flag; a hit sets the static pode to 2 and activates efeito, while a miss sets pode to 0 and
 * lowers the saved life by 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class butverde : MonoBehaviour {

    public int teste_verde;
    public static int pode;
    public int pode2;
    public int test;
    public AudioSource acert;
    public int life;
    public Animation toq;
    public GameObject efeito;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerStay2D(Collider2D other){


        
        
        if (other.tag == "verde")
        {
            if (teste_verde != 2)
            {
                teste_verde = 2;
                acert.GetComponent<AudioSource>().Play();
                toq.GetComponent<Animation>().Play("b1");
            }
           
        }else{
            teste_verde = 0;
        }
        


    }


    void OnTriggerExit2D(Collider2D other){

        if (other.tag == "verde")
        {
            teste_verde = 0;

        }
    }


    IEnumerator zerar(){
        yield return new WaitForSeconds(0.3f);
        pode = 0;
    }
    IEnumerator zerar2(){
        yield return new WaitForSeconds(1);
        teste_verde = 0;
    }
	public void perder()
    {
        life = PlayerPrefs.GetInt("life") - 10;
        PlayerPrefs.SetInt("life", life);
    }
    public void chamar()
    {





        if (teste_verde == 2)
        {
            pode = 2;
            
            StartCoroutine(zerar());
            // Two timers: pode returns to 0 after 0.3 s, which lets Update hide efeito, and the
            // flag returns to 0 after 1 s.
            StartCoroutine(zerar2());
            efeito.SetActive(true);

        }
        else{
            pode = 0;


            // A saved life of 10 becomes 0, and a further miss stores -10.
            life = PlayerPrefs.GetInt("life") - 10;
            PlayerPrefs.SetInt("life", life);
        }
    }


    public void sair()
    {

        pode = 0;
      
    }


	// Update is called once per frame
	void Update () {

        test = teste_verde;
        pode2 = pode;
        life = PlayerPrefs.GetInt("life");
        if(pode2 == 2){
            
        }else{
            efeito.SetActive(false);
        }
        

       
	}
}
