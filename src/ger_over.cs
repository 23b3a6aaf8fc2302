/*
 * Shows the result after a round. Each frame it reads the last score, the "life" value and the
 * high score for the selected track and difficulty from PlayerPrefs, and its buttons load the
 * "gameplay" or "Menu" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ger_over : MonoBehaviour {

	public int highscore; 	
	public int score;
	public int popularidade;

	public Text pop;
	public Text high;
	public Text sco;

	public int music;

	void Start () {
		Oblius.Assets.AllInOneAdnetworks.AdNetworksManager.instance.ShowInterstitial(() => {
			Debug.Log("Interstitial Closed");
		});
		Oblius.Assets.AllInOneAdnetworks.AdNetworksManager.instance.ShowBanner();

	}

	public void gameplay () {
		Application.LoadLevel ("gameplay");
	}

	public void Menu () {
		Application.LoadLevel ("Menu");
	}

	void Update () {
		score = PlayerPrefs.GetInt ("score");
		music = PlayerPrefs.GetInt ("music");
		// Difficulty 1 to 3 picks the key prefix, so difficulty 2 with music 4 reads "high_med4".
		string[] recorde = { "", "high_ama", "high_med", "high_exp" };
		highscore = PlayerPrefs.GetInt (recorde [PlayerPrefs.GetInt ("dificuldade")] + music);
		popularidade = PlayerPrefs.GetInt ("life");

		sco.text = score.ToString ();
		high.text = highscore.ToString ();
		pop.text = popularidade.ToString ();

	}
}
