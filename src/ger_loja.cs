/*
 * Drives a selection screen where the player picks a character, a difficulty and one of nine music
 * tracks. The choices are stored in PlayerPrefs under "persona", "dificuldade" and "music" so
 * later scenes can read them. Start resets those choices to 1, marks track 1 unlocked and loads
 * the nine unlock flags. The public button handlers change a field and its PlayerPrefs key
 * together. Update redraws every frame from that state: the stored scores for the chosen track,
 * the lock labels, the marker for the chosen track, the visible panel and the chosen character.
 */
using UnityEngine;
using UnityEngine.UI;

public class ger_loja : MonoBehaviour {

	/// <summary>
	/// One label per track, numbered like block1 to block9; Update writes "Unlocked" or "Blocked"
	/// into each one.
	/// </summary>
	public Text un1;
	public Text un2;
	public Text un3;
	public Text un4;
	public Text un5;
	public Text un6;
	public Text un7;
	public Text un8;
	public Text un9;

	/// <summary>
	/// Panel switch read by Update: 1 shows dancer and hero, 2 shows music, and any other value
	/// hides all three.
	/// </summary>
	public int modo;
	public GameObject dancer;
	public GameObject music;
	public GameObject hero;
	/// <summary>
	/// Character index, kept between 1 and 3 by vai and vem; Update shows p1, p2 or p3 to match it.
	/// </summary>
	public int persona;

	/// <summary>
	/// Per-track markers; Update shows the one for the selected track only when that track is
	/// unlocked.
	/// </summary>
	public GameObject m1;
	public GameObject m2;
	public GameObject m3;
	public GameObject m4;
	public GameObject m5;
	public GameObject m6;
	public GameObject m7;
	public GameObject m8;
	public GameObject m9;

	public GameObject p1;
	public GameObject p2;
	public GameObject p3;

	public AudioSource click1;
	public AudioSource click2;
	public AudioSource click3;

	/// <summary>
	/// Unlock flags for tracks 1 to 9. Only the value 2 counts as unlocked, so a missing key, which
	/// PlayerPrefs.GetInt reads as 0, leaves its track blocked.
	/// </summary>
	public int block1;
	public int block2;
	public int block3;
	public int block4;
	public int block5;
	public int block6;
	public int block7;
	public int block8;
	public int block9;

	/// <summary>
	/// Copies of the stored high scores and popularity for the selected track at each difficulty,
	/// refreshed every frame by Update.
	/// </summary>
	public int high_am1;
	public int high_med1;
	/// <summary>
	/// Difficulty 1, 2 or 3, set by mod1 to mod3 and mirrored in the "dificuldade" key.
	/// </summary>
	public int dificuldade;
	public int high_exp1;

	public int pop_ama1;
	public int pop_med1;
	public int pop_exp1;

	public Text high_exp;
	public Text high_med;
	public Text high_ama;

	public Text pop_exp;
	public Text pop_med;
	public Text pop_ama;

	public int mm;

	public Text music_name;
	public Text nivel_mus;

	public Text music_name2;
	public Text nivel_mus2;

	public int valor1;

	/// <summary>
	/// Selected track, 1 to 9, mirrored in the "music" key; Update reloads it from PlayerPrefs
	/// every frame.
	/// </summary>
	public int musica;
	
	void Start () {
		Oblius.Assets.AllInOneAdnetworks.AdNetworksManager.instance.ShowBanner();

		// Each time the scene starts, difficulty, character and track go back to 1 and are saved,
		// replacing any earlier choice.
		dificuldade = 1;
		PlayerPrefs.SetInt ("dificuldade", dificuldade);

		persona = 1;
		 PlayerPrefs.SetInt ("persona", persona);

		musica = 1; 
		PlayerPrefs.SetInt ("music", musica);

		// modo is held only in this field and never in PlayerPrefs, so the dancer panel is always
		// the first one shown.
		modo = 1;

		// Track 1 is forced unlocked and saved before the flags are read back, so block1 is 2 even
		// on a first run.
		block1 = 2;
		PlayerPrefs.SetInt ("block1", block1);
		 
		block1 = PlayerPrefs.GetInt ("block1");
		block2 = PlayerPrefs.GetInt ("block2");
		block3 = PlayerPrefs.GetInt ("block3");
		block4 = PlayerPrefs.GetInt ("block4");
		block5 = PlayerPrefs.GetInt ("block5");
		block6 = PlayerPrefs.GetInt ("block6");
		block7 = PlayerPrefs.GetInt ("block7");
		block8 = PlayerPrefs.GetInt ("block8");
		block9 = PlayerPrefs.GetInt ("block9");

	}

	/// <summary>
	/// Steps to the next character and saves it, stopping at 3: persona 3 becomes 4 and is clamped
	/// back to 3.
	/// </summary>
	public void vai(){
		click2.GetComponent<AudioSource> ().Play();
		persona = persona + 1;
		if (persona >= 3){
			persona = 3;
		}
		PlayerPrefs.SetInt ("persona", persona);
	}

	/// <summary>
	/// Track 1 needs no unlock check because Start always saves block1 as 2. This handler clears
	/// the requirement text and shows the normal labels again.
	/// </summary>
	public void music1(){
		musica = 1; 
		PlayerPrefs.SetInt ("music", musica);
		music_name2.text = string.Empty;
		nivel_mus2.text = string.Empty;
		music_name.gameObject.SetActive (true);
		nivel_mus.gameObject.SetActive (true);
	}

	/// <summary>
	/// Selects track 2 only when block2 is 2. Otherwise musica and the "music" key keep the earlier
	/// track, the normal labels are hidden and the unlock requirement is shown instead. music3 to
	/// music9 follow the same pattern, each with its own flag and text.
	/// </summary>
	public void music2(){
		if (block2 == 2){
			musica = 2; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block2 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 500 popularity";
			nivel_mus2.text = "Amateur Level - Music 1";
		}
	}

	public void music3(){
		if (block3 == 2){
			musica = 3; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block3 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 700 popularity";
			nivel_mus2.text = "Amateur Level - Music 2";
		}
	}
	
	public void music4(){
		if (block4 == 2){
			musica = 4; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block4 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 500 popularity";
			nivel_mus2.text = "Normal Level - Music 3";
		}
	}
	
	public void music5(){
		if (block5 == 2){
			musica = 5; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block5 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 650 popularity";
			nivel_mus2.text = "Normal Level - Music 4";
		}
	}
	
	public void music6(){
		if (block6 == 2){
			musica = 6; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block6 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 400 popularity";
			nivel_mus2.text = "Expert Level - Music 5";
		}
	}

	public void music7(){
		if (block7 == 2){
			musica = 7; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block7 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 900 popularity";
			nivel_mus2.text = "Normal Level - Music 6";
		}
	}
	public void music8(){
		if (block8 == 2){
			musica = 8; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block8 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 750 popularity";
			nivel_mus2.text = "Expert Level - Music 7";
		}
	}

	public void music9(){
		if (block9 == 2){
			musica = 9; 
			PlayerPrefs.SetInt ("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive (true);
			nivel_mus.gameObject.SetActive (true);
		}
		if (block9 != 2){
			music_name.gameObject.SetActive (false);
			nivel_mus.gameObject.SetActive (false);
			music_name2.text = "Earn 900 popularity";
			nivel_mus2.text = "Expert Level - Music 8";
		}
	}

	/// <summary>
	/// Sets difficulty 1; mod2 and mod3 set 2 and 3. Update picks the label text and color from
	/// this field.
	/// </summary>
	public void mod1(){
		dificuldade = 1;
		PlayerPrefs.SetInt ("dificuldade", dificuldade);
	}

	public void mod2(){
		dificuldade = 2;
		PlayerPrefs.SetInt ("dificuldade", dificuldade);
	}

	public void mod3(){
		dificuldade = 3;
		PlayerPrefs.SetInt ("dificuldade", dificuldade);
	}

	/// <summary>
	/// Loads the "load1" scene. The choices made here are already saved, because each setter writes
	/// to PlayerPrefs as soon as it runs.
	/// </summary>
	public void star1 (){
		Application.LoadLevel ("load1");
		click3.GetComponent<AudioSource> ().Play();
	}

	/// <summary>
	/// Only switches the panel; Update applies the change on the next frame.
	/// </summary>
	public void chamardancer (){
		modo = 1;
		click1.GetComponent<AudioSource> ().Play();
	}

	public void chamarmusic (){
		modo = 2;
		click1.GetComponent<AudioSource> ().Play();
	}
	
	/// <summary>
	/// Steps back to the previous character and saves it, stopping at 1: persona 1 becomes 0 and is
	/// set back to 1.
	/// </summary>
	public void vem(){
		click2.GetComponent<AudioSource> ().Play();
		persona = persona - 1;
		if (persona <= 1){
			persona = 1;
		}
		PlayerPrefs.SetInt ("persona", persona);
	}

	void Update () {

		// A difficulty value outside 1 to 3 leaves the label as it was.
		if (dificuldade == 1){
			nivel_mus.text = "Amateur";
			nivel_mus.color = Color.green;
		}
		if (dificuldade == 2){
			nivel_mus.text = "Normal";
			nivel_mus.color = Color.yellow;
		}
		if (dificuldade == 3){
			nivel_mus.text = "Expert";
			nivel_mus.color = Color.magenta;
		}

		// The label is set from the field before the field is reloaded from "music". Every setter
		// writes both together, so the two agree.
		music_name.text = "Music " + musica;
		musica = PlayerPrefs.GetInt ("music");
		// Each key is a prefix plus the track number, so track 4 reads "pop_ama4", "pop_med4" and
		// "pop_exp4"; a missing key reads as 0.
		pop_ama1 = PlayerPrefs.GetInt ("pop_ama" + musica);
		pop_med1 = PlayerPrefs.GetInt ("pop_med" + musica);
		pop_exp1 = PlayerPrefs.GetInt ("pop_exp" + musica);
		high_am1 = PlayerPrefs.GetInt ("high_ama" + musica);
		high_med1 = PlayerPrefs.GetInt ("high_med" + musica);
		high_exp1 = PlayerPrefs.GetInt ("high_exp" + musica);

		pop_ama.text = pop_ama1.ToString();
		pop_med.text = pop_med1.ToString();
		pop_exp.text = pop_exp1.ToString();

		high_ama.text = high_am1.ToString();
		high_med.text = high_med1.ToString();
		high_exp.text = high_exp1.ToString();

		// Only the blocked branch sets a color; the unlocked branch leaves whatever color the
		// label already has.
		if (block1 == 2){
			un1.text = "Unlocked";
		} 
		else{
			un1.text = "Blocked";
			un1.color = Color.red;
		}

		if (block2 == 2){
			un2.text = "Unlocked";
		} 
		else{
			un2.text = "Blocked";
			un2.color = Color.red;
		}

		if (block3 == 2){
			un3.text = "Unlocked";
		} 
		else{
			un3.text = "Blocked";
			un3.color = Color.red;
		}

		if (block4 == 2){
			un4.text = "Unlocked";
		} 
		else{
			un4.text = "Blocked";
			un4.color = Color.red;
		}

		if (block5 == 2){
			un5.text = "Unlocked";
		} 
		else{
			un5.text = "Blocked";
			un5.color = Color.red;
		}

		if (block6 == 2){
			un6.text = "Unlocked";
		} 
		else{
			un6.text = "Blocked";
			un6.color = Color.red;
		}

		if (block7 == 2){
			un7.text = "Unlocked";
		} 
		else{
			un7.text = "Blocked";
			un7.color = Color.red;
		}

		if (block8 == 2){
			un8.text = "Unlocked";
		} 
		else{
			un8.text = "Blocked";
			un8.color = Color.red;
		}

		if (block9 == 2){
			un9.text = "Unlocked";
		} 
		else{
			un9.text = "Blocked";
			un9.color = Color.red;
		}


		// A marker is hidden when another track is selected and shown when its own track is both
		// selected and unlocked. If its track is selected but blocked, the marker is left
		// unchanged.
		if (musica == 1){
			if (block1 == 2){
				m1.gameObject.SetActive(true);
			}
		}
		else{
			m1.gameObject.SetActive (false);
		}

		if (musica == 2){
			if (block2 == 2){
				m2.gameObject.SetActive(true);
			}
		}
		else{
			m2.gameObject.SetActive (false);
		}

		if (musica == 3){
			if (block3 == 2){
				m3.gameObject.SetActive(true);
			}
		}
		else{
			m3.gameObject.SetActive (false);
		}

		if (musica == 4){
			if (block4 == 2){
				m4.gameObject.SetActive(true);
			}
		}
		else{
			m4.gameObject.SetActive (false);
		}

		if (musica == 5){
			if (block5 == 2){
				m5.gameObject.SetActive(true);
			}
		}
		else{
			m5.gameObject.SetActive (false);
		}

		if (musica == 6){
			if (block6 == 2){
				m6.gameObject.SetActive(true);
			}
		}
		else{
			m6.gameObject.SetActive (false);
		}

		if (musica == 7){
			if (block7 == 2){
				m7.gameObject.SetActive(true);
			}
		}
		else{
			m7.gameObject.SetActive (false);
		}

		if (musica == 8){
			if (block8 == 2){
				m8.gameObject.SetActive(true);
			}
		}
		else{
			m8.gameObject.SetActive (false);
		}

		if (musica == 9){
			if (block9 == 2){
				m9.gameObject.SetActive(true);
			}
		}
		else{
			m9.gameObject.SetActive (false);
		}


		// dancer and hero share one switch; with modo 2 both are hidden and music is shown.
		if (modo == 1){
			dancer.gameObject.SetActive(true);
			hero.gameObject.SetActive (true);
		}
		else{
			dancer.gameObject.SetActive (false);
			hero.gameObject.SetActive (false);
		}

		if (modo == 2){
			music.gameObject.SetActive(true);
		}
		else{
			music.gameObject.SetActive (false);
		}

		// The name1 text follows the chosen character, and each of the three blocks sets it only
		// for its own index.
		if (persona == 1){
			p1.gameObject.SetActive(true);
			name1.text = "Guga";
		}
		else{
			p1.gameObject.SetActive (false);
		}

		if (persona == 2){
			p2.gameObject.SetActive(true);
			name1.text = "Camila";
		}
		else{
			p2.gameObject.SetActive (false);
		}

		if (persona == 3){
			p3.gameObject.SetActive(true);
			name1.text = "Xandy";
		}
		else{
			p3.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Label that Update fills with the selected character's name.
	/// </summary>
	public Text name1;
}
