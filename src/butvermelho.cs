/*
 * Judges the red lane: teste_vermelho is 2 while a collider tagged "vermelho" stays in the
 * trigger, and 0 after it leaves or while another tag stays. chamar converts the flag into a
 * result; on a hit the static pode goes to 2, efeito appears and coroutines reset pode after 0.3 s
 * and the flag after 1 s, otherwise "life" in PlayerPrefs drops by 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class butvermelho : MonoBehaviour {

    public int teste_vermelho;
    public static int pode;
    public int pode2;
    public int test;
    public AudioSource acert;
    public Animation toq;
    public int life;
    public GameObject efeito;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerStay2D(Collider2D other){



        if (other.tag == "vermelho")
        {
            if (teste_vermelho != 2)
            {
                teste_vermelho = 2;
                acert.GetComponent<AudioSource>().Play();
                toq.GetComponent<Animation>().Play("b1");
            }
        }
        else{
            teste_vermelho = 0;
        }
        

    }

   
	void OnTriggerExit2D(Collider2D other){

        if (other.tag == "vermelho")
        {
            teste_vermelho = 0;

        }
    }
	
    public void chamar()
    {


        if (teste_vermelho == 2)
        {
            pode = 2;
            // Activated here and deactivated by Update on the first frame after zerar sets pode
            // back to 0.
            efeito.SetActive(true);
            StartCoroutine(zerar());
            StartCoroutine(zerar2());
        }
        else{


            life = PlayerPrefs.GetInt("life") - 10;
            PlayerPrefs.SetInt("life", life);
            pode = 0;
        }
       

    }


    IEnumerator zerar(){
        yield return new WaitForSeconds(0.3f);
        pode = 0;
    }

    IEnumerator zerar2(){
        yield return new WaitForSeconds(1);
        teste_vermelho = 0;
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

        test = teste_vermelho;
        pode2 = pode;
        // Refreshes the field from PlayerPrefs so it reflects deductions made by any lane.
        life = PlayerPrefs.GetInt("life");
        if(pode2 == 2){
            
        }
        else{
            efeito.SetActive(false);
        }



	}
}
