using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Orange lane mover; race_laranja holds butlaranja.pode, copied in Update.
/// </summary>
public class OrangeLaneMover : MonoBehaviour {

	public float speed;
	public GameObject passe;
	public int modo;
	public int race_laranja;
	public int score;
	public int combo;
	public float especial;
	public int life;
	public AudioSource acert;
	public int idle;

	// Use this for initialization
	void Start () {
		speed = gerenciador_dance.veloz;
	}
	IEnumerator volt()
	{
		yield return new WaitForSeconds(3);
		idle = 0;
		PlayerPrefs.SetInt("idle", idle);
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "passou") {
			Destroy (passe);
			combo = 0;
			PlayerPrefs.SetInt("combo", combo);
			especial = PlayerPrefs.GetFloat("especial")+1;
			PlayerPrefs.SetFloat("especial", especial);
			// Each miss costs 80 life, e.g. 400 becomes 320.
			life = PlayerPrefs.GetInt("life")-80;
			PlayerPrefs.SetInt("life", life);
			idle = 2;
			PlayerPrefs.SetInt("idle", idle);
			StartCoroutine(volt());
		}
		if (other.tag == "blaranja" && race_laranja == 2) {
			Destroy(passe);
			score = PlayerPrefs.GetInt("score")+2;
			PlayerPrefs.SetInt("score", score);
			especial = PlayerPrefs.GetFloat("especial")-1;
			PlayerPrefs.SetFloat("especial", especial);
			combo = PlayerPrefs.GetInt("combo")+1;
			PlayerPrefs.SetInt("combo", combo);
			idle = 0;
			PlayerPrefs.SetInt("idle", idle);
			acert.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Covers a note already in the button when race_laranja turns 2 afterwards; no idle reset or
	/// sound.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if (other.tag == "blaranja" && race_laranja == 2) {
			Destroy(passe);
			score = PlayerPrefs.GetInt("score")+2;
			PlayerPrefs.SetInt("score", score);
			especial = PlayerPrefs.GetFloat("especial")-1;
			PlayerPrefs.SetFloat("especial", especial);
			combo = PlayerPrefs.GetInt("combo")+1;
			PlayerPrefs.SetInt("combo", combo);
		}
	}

	/// <summary>
	/// Copies the shared values every frame; a change reads them anew, as other lanes may write them in the same step.
	/// </summary>
	void Update () {
		life = PlayerPrefs.GetInt ("life");
		speed = gerenciador_dance.veloz;
		combo = PlayerPrefs.GetInt ("combo");
		race_laranja = butlaranja.pode;
		especial = PlayerPrefs.GetFloat("especial");
		score = PlayerPrefs.GetInt("score");
		// Falls at speed, half the rate of the lanes that use speed*2.
		passe.transform.position -= Vector3.up*speed*Time.deltaTime;
	}
}
