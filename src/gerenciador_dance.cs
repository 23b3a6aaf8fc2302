/*
 * Runs one round of a timed dance game. Start reads the chosen song, difficulty and character from
 * PlayerPrefs and resets life, score, combo and the special meter. It then starts a chain of
 * one-second coroutines that shows a 3-2-1-go countdown before launching the dancar1 beat loop.
 * dancar1 restarts itself after each random wait, raises the static veloz and grants life bonuses
 * at beats 30, 60 and 90, draws random moves into passes, and spawns colored prefabs under
 * canvas1. Update runs a 2:30 clock, the glow and special effects, and the character clip chosen
 * by passes. Life, score, combo and the meter are re-read from PlayerPrefs every frame; life at 0
 * or below loads gameover, and the clock running out loads gameover2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Holds Inspector references plus the round state that the coroutines and Update share; several
/// ints mirror PlayerPrefs keys and are reloaded from them every frame.
/// </summary>
public class gerenciador_dance : MonoBehaviour {
	
	/// <summary>
	/// Hidden in Start and shown only when comecar4 begins the dance loop.
	/// </summary>
	public GameObject luz;
	/// <summary>
	/// verde, vermelho, amarelo and azul are the prefabs dancar1 spawns at the matching ref_*
	/// transform.
	/// </summary>
	public GameObject verde;
	public GameObject vermelho;
	public GameObject amarelo;
	public GameObject azul;
	public GameObject laranja;
	public GameObject rosa;
	/// <summary>
	/// Turned on by Update in any frame where one of bri1 to bri4 is active; each such frame also
	/// starts a deslig1 that turns it off 0.6 s later.
	/// </summary>
	public GameObject brilhogeral;
	/// <summary>
	/// Watched by Update; each one's active state is copied to its bri*a partner below.
	/// </summary>
	public GameObject bri1;
	public GameObject bri2;
	public GameObject bri3;
	public GameObject bri4;
	public GameObject bri1a;
	public GameObject bri2a;
	public GameObject bri3a;
	public GameObject bri4a;
	/// <summary>
	/// Countdown images; comecar through comecar3 show exactly one of them per step, and comecar4
	/// hides all four.
	/// </summary>
	public GameObject cont1;
	public GameObject cont2;
	public GameObject cont3;
	public GameObject go;

	/// <summary>
	/// Copy of the "idle" key, re-read each frame; the value 2 forces idle_dance over any move in
	/// passes.
	/// </summary>
	public int rec_idle;

	/// <summary>
	/// Spawn points whose position and rotation are given to the four colored prefabs.
	/// </summary>
	public GameObject ref_verd;
	public GameObject ref_amar;
	public GameObject ref_verm;
	public GameObject ref_azul;

	/// <summary>
	/// Life bar; Update sets it to life with a fixed maximum of 1000.
	/// </summary>
	public Slider lifeok;
	/// <summary>
	/// Mirrors of the "block1" to "block9" keys, re-read each frame; Update writes 2 into one of
	/// them to record an unlock.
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
	/// Played by index when audio1in is 1 to 8 at the 30, 60 and 90 beat tiers.
	/// </summary>
	public AudioSource audio1;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioSource audio4;
	public AudioSource audio5;
	public AudioSource audio6;
	public AudioSource audio7;
	public AudioSource audio8;

	public AudioSource audio9;


	/// <summary>
	/// Read once in Start; 1, 2 or 3 picks the veloz table entry and the ama, med or exp prefix of
	/// saved record keys. Any other value matches no branch.
	/// </summary>
	public int dificuldade;

	/// <summary>
	/// Reset to 0 in Start and by desligarmagia.
	/// </summary>
	public int rec_especial;

	/// <summary>
	/// Index of the cheer clip; the tier blocks draw it from 1 to 8 just before using it.
	/// </summary>
	public int audio1in;

	/// <summary>
	/// Plays "time1" every frame during the last 20 seconds.
	/// </summary>
	public Animation fimtempo;
	public int combo;

	public GameObject canvas1;
	/// <summary>
	/// Song number from PlayerPrefs; picks the prefab loaded in Start, the veloz entry, and the
	/// suffix of record keys such as "high_med3".
	/// </summary>
	public int music;
	/// <summary>
	/// dancar1 draws it from 0 to 12: values 1 to 12 spawn a colored prefab, only 1 to 4 also light
	/// a spot, and 0 spawns nothing.
	/// </summary>
	public int cores;

	/// <summary>
	/// Sub-second counter drained at 100 per second of frame time; each time it reaches 0 one
	/// second comes off the clock and it refills to 100.
	/// </summary>
	public float miliseconds;
	public float seconds;
	public float minutes;

	public Text min;
	/// <summary>
	/// Seconds dancar1 waits before each beat; the first wait uses the Inspector value, later ones
	/// are drawn per tier.
	/// </summary>
	public float speed_passe;

	public float tempomusica;



	/// <summary>
	/// Special meter stored in the "especial" key and reloaded each frame; Start fills it to 40,
	/// and reaching 1 or less triggers the magic effect.
	/// </summary>
	public float especial;

	public Text combotx;
	public Text scoreTx;
	public GameObject apcombo;

	/// <summary>
	/// Saved best score and saved life for this song and difficulty, refreshed every frame; dancar1
	/// compares against highscore and the unlock checks test highpop.
	/// </summary>
	public int highscore;
	public int highpop;

	public int score;
	/// <summary>
	/// Starts at 1000 and mirrors the "life" key. Beat tiers add 4, 2, 4 and 4, the magic effect
	/// adds 50, and 0 or less ends the round.
	/// </summary>
	public int life;

	/// <summary>
	/// Beat counter driving the tiers: it is bumped from 30 to 31, 60 to 61 and 90 to 91 so each
	/// tier fires once per lap, and wraps to 0 at 120.
	/// </summary>
	public int acelerator;

	/// <summary>
	/// Static, so it belongs to the class rather than the instance and keeps its value across scene
	/// loads; Start sets 350, tiers set table values and beat 120 sets 320.
	/// </summary>
	public static float veloz;

	public AudioSource aplauso;

	public GameObject spotazul;
	public GameObject spotvermelho;
	public GameObject spotverde;
	public GameObject spotamarelo;

	/// <summary>
	/// Beats since passes was last re-drawn; the thresholds it must reach differ by tier: 20, 27,
	/// 32 and 38.
	/// </summary>
	public int passagem_de_passes;

	/// <summary>
	/// One character per persona value 1, 2 and 3; only the chosen one is left active.
	/// </summary>
	public Animation boy;
	public Animation girl;
	public Animation macona;

	/// <summary>
	/// Shown at the 30, 60 and 90 beat tiers respectively and hidden 3 s later by desligar.
	/// </summary>
	public GameObject n1;
	public GameObject n2;
	public GameObject n3;

	public int persona;

	/// <summary>
	/// Current move: 0 plays idle, 1 idle_dance, 2 to 17 passe1 to passe16, 18 to 22 especial1 to
	/// especial5. Draws use Random.Range(1,23), so after the countdown it stays within 1 to 22.
	/// </summary>
	public int passes;
	public int passes2;

	/// <summary>
	/// Active from the frame especial drops to 1 or less until desligarmagia runs 5 s later.
	/// </summary>
	public GameObject magic;

	/// <summary>
	/// Displays especial, set by Update each frame.
	/// </summary>
	public Slider mainSlider;

	
	void Start () {
		// Hides the ad banner for the duration of play.
		Oblius.Assets.AllInOneAdnetworks.AdNetworksManager.instance.HideBanner ();
		rec_especial = 0;
		// The meter goes through PlayerPrefs because Update reloads it from the key every frame; a
		// value set only in the field would be replaced.
		especial = 40;
		PlayerPrefs.SetFloat("especial",especial);
		
		// Missing keys read as 0, which matches no song, difficulty or record branch below.
		dificuldade = PlayerPrefs.GetInt ("dificuldade");
		music = PlayerPrefs.GetInt ("music");
		
		// Only values 1 to 10 load a song prefab from Resources; any other value starts the round
		// with no music object.
		if(music==1){
			Instantiate(Resources.Load("music/musica1") as GameObject);
			
		}//if music == 1
		
		if(music==2){
			Instantiate(Resources.Load("music/musica2") as GameObject);
			
		}//if music == 2
		
		if(music==3){
			Instantiate(Resources.Load("music/musica3") as GameObject);
			
		}//if music == 3
		
		if(music==4){
			Instantiate(Resources.Load("music/musica4") as GameObject);
			
		}//if music == 4
		
		if(music==5){
			Instantiate(Resources.Load("music/musica5") as GameObject);
			
		}//if music == 5
		
		if(music==6){
			Instantiate(Resources.Load("music/musica6") as GameObject);
			
		}//if music == 6
		
		if(music==7){
			Instantiate(Resources.Load("music/musica7") as GameObject);
			
		}//if music == 7
		
		if(music==8){
			Instantiate(Resources.Load("music/musica8") as GameObject);
			
		}//if music == 8
		
		if(music==9){
			Instantiate(Resources.Load("music/musica9") as GameObject);
			
		}//if music == 9
		
		if(music==10){
			Instantiate(Resources.Load("music/musica10") as GameObject);
			
		}//if music == 10
		
		// The clock starts at 2 : 30 and Update counts it down.
		seconds = 30;
		minutes = 2;
		luz.gameObject.SetActive(false);
		
		persona = PlayerPrefs.GetInt("persona");
		
		// Exactly one character stays active; a persona outside 1 to 3 hides all three.
		if(persona==1){
			boy.GetComponent<Animation>().Play("idle");
			boy.gameObject.SetActive(true);
		}else{
			boy.gameObject.SetActive(false);
		}//se for 1
		
		if(persona==2){
			girl.GetComponent<Animation>().Play("idle");
			girl.gameObject.SetActive(true);
		}else{
			girl.gameObject.SetActive(false);
		}//se for 2
		
		if(persona==3){
			macona.GetComponent<Animation>().Play("idle");
			macona.gameObject.SetActive(true);
		}else{
			macona.gameObject.SetActive(false);
		}//se for 3
		
		
		
		
		// Stored at once because Update reloads life from the key at the end of every frame.
		life=1000;
		PlayerPrefs.SetInt ("life",life);
		veloz = 350;
		
		
		// The countdown coroutine first waits one second, so the resets below finish before any of
		// its code runs.
		StartCoroutine(comecar());

		acelerator = 0;
		
		score= 0;
		PlayerPrefs.SetInt ("score",score);
		
		combo= 0;
		PlayerPrefs.SetInt ("combo",combo);
		
		passagem_de_passes=0;
		passes = 0;
	}//fim do void start

	/// <summary>
	/// First step of the countdown chain: each step waits 1 s, changes the images and starts the
	/// next, so cont1 shows at 1 s, cont2 at 2 s, cont3 at 3 s, go at 4 s, and the dance loop
	/// starts at 5 s.
	/// </summary>
	IEnumerator comecar(){
		yield return new WaitForSeconds(1);

		audio1in = Random.Range(1,8);
		
		cont1.gameObject.SetActive(true);
		cont2.gameObject.SetActive(false);
		cont3.gameObject.SetActive(false);
		go.gameObject.SetActive(false);


		StartCoroutine(comecar1());

		

	}//fim do ienumerator comecar

	/// <summary>
	/// Started once per frame by Update for each active bri, so brilhogeral goes dark 0.6 s after
	/// each frame that lit it.
	/// </summary>
	IEnumerator deslig1(){
		yield return new WaitForSeconds(0.6f);
		brilhogeral.SetActive(false);
	}//fim do ienumerator deslig1

	/// <summary>
	/// Loads the Menu scene directly; records were already stored by dancar1 on each beat.
	/// </summary>
	public void sairok(){
		Application.LoadLevel("Menu");
	}//sair

	IEnumerator comecar1(){

		yield return new WaitForSeconds(1);
		
		cont2.gameObject.SetActive(true);
		cont1.gameObject.SetActive(false);
		cont3.gameObject.SetActive(false);
		go.gameObject.SetActive(false);
		StartCoroutine(comecar2());
	}//comecar1

	IEnumerator comecar2(){
		yield return new WaitForSeconds(1);
		
		cont3.gameObject.SetActive(true);
		cont2.gameObject.SetActive(false);
		cont1.gameObject.SetActive(false);
		go.gameObject.SetActive(false);
		StartCoroutine(comecar3());
	}//fim do comecar2


	IEnumerator comecar3(){


		yield return new WaitForSeconds(1);
		cont3.gameObject.SetActive(false);
		cont2.gameObject.SetActive(false);
		cont1.gameObject.SetActive(false);
		go.gameObject.SetActive(true);

		// The applause plays together with the go image.
		aplauso.GetComponent<AudioSource>().Play();

		StartCoroutine(comecar4());
	}//Fim do comecar3

	IEnumerator comecar4(){

		yield return new WaitForSeconds(1);
		cont3.gameObject.SetActive(false);
		cont2.gameObject.SetActive(false);
		cont1.gameObject.SetActive(false);
		go.gameObject.SetActive(false);

		// Moving passes from 0 to 1 switches Update from the idle clip to idle_dance as the dance
		// begins.
		passes=1;


		// dancar1 starts itself again at its end, so this single call keeps the beat loop running
		// until a scene change.
		StartCoroutine(dancar1());


		luz.gameObject.SetActive(true);

	}//fim do comecar4


	/// <summary>
	/// Shared by all three tiers; each run hides n1, n2 and n3 together, 3 s after it started.
	/// </summary>
	IEnumerator desligar(){
		yield return new WaitForSeconds(3);
		n1.gameObject.SetActive(false);
		n2.gameObject.SetActive(false);
		n3.gameObject.SetActive(false);
		
	}//fim do ienumerator desligar

	/// <summary>
	/// Ends the special effect 5 s after Update starts it: sets the meter to 30 and pays 50 life
	/// and 100 score, each written to PlayerPrefs so Update's reload keeps them.
	/// </summary>
	IEnumerator desligarmagia(){
		yield return new WaitForSeconds(5);
		rec_especial=0;
		magic.gameObject.SetActive(false);
		especial = 30;
		PlayerPrefs.SetFloat("especial",especial);
		life=life+50;
		PlayerPrefs.SetInt ("life",life);
		score = score + 100;
		PlayerPrefs.SetInt ("score",score);
	}//fim do ienumerator desligarmagia

	/// <summary>
	/// One beat of the dance loop: after speed_passe seconds it saves records, checks for death,
	/// advances the tier counters, spawns a colored prefab, then starts itself again.
	/// </summary>
	IEnumerator dancar1(){
		yield return new WaitForSeconds(speed_passe);
		
		//autosave stuff -- save the highscore !
		if(dificuldade == 1){
			PlayerPrefs.SetInt ("pop_ama"+music,life);
		}//if dificuldade
		
		if(dificuldade == 2){
			PlayerPrefs.SetInt ("pop_med"+music,life);
		}//if dificuldade
		
		if(dificuldade == 3){
			PlayerPrefs.SetInt ("pop_exp"+music,life);
		}//if dificuldade
		



		// Score is written only when it exceeds the highscore Update loaded from the same key, so
		// the key keeps the best run.
		if(dificuldade == 1 && score>highscore){
			PlayerPrefs.SetInt ("high_ama"+music,score);
		}//if dificuldade
		
		if(dificuldade == 2 && score>highscore){
			PlayerPrefs.SetInt ("high_med"+music,score);
		}//if dificuldade
		
		if(dificuldade == 3 && score>highscore){
			PlayerPrefs.SetInt ("high_exp"+music,score);
		}//if dificuldade
		

		audio1in = Random.Range(1,8);

		// Life at 0 or below ends the round in the gameover scene.
		if (life<=0){
			Application.LoadLevel("gameover");
		}
		
		// Both counters advance together; they drift apart only because tiers reset
		// passagem_de_passes.
		acelerator= acelerator+1;
		passagem_de_passes = passagem_de_passes + 1;
		
		// Reached only after the 120 wrap: acelerator restarts at 0 while passagem_de_passes is
		// still 29, so the next beat (acelerator 1, passagem 30) re-draws the move. On the first
		// lap both are equal, so this never fires.
		if(acelerator<20 && passagem_de_passes>=20){
			passagem_de_passes=0;
			passes = Random.Range(1,23);
		}//passagem de passes 20
		
		
		// Tier 1 on beat 30. On the first lap passagem_de_passes is 30 here, and on later laps 29;
		// both exceed 27, so the move is re-drawn.
		if(acelerator==30){

		
			if(passagem_de_passes>=27){
				passagem_de_passes=0;
				passes = Random.Range(1,23);
			}//passagem_de_passes
			
			
			// Each song sets a base plus the song number, e.g. song 5 on difficulty 3 gives 520 +
			// 5 = 525; songs 7 to 9 on difficulty 2 use a flat 400.
			if(music==1){
				if(dificuldade==1){
					veloz = 320 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 450 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 500 + music;
				}//valocidade exp
			}//music 1
			
			if(music==2){
				if(dificuldade==1){
					veloz = 320 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 450 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 500 + music;
				}//valocidade exp
			}//music 2
			
			if(music==3){
				if(dificuldade==1){
					veloz = 320 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 450 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 500 + music;
				}//valocidade exp
			}//music 3
			
			if(music==4){
				if(dificuldade==1){
					veloz = 320 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 450 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 500 + music;
				}//valocidade exp
			}//music 4
			
			if(music==5){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 470 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 520 + music;
				}//valocidade exp
			}//music 5
			
			if(music==6){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 470 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 520 + music;
				}//valocidade exp
			}//music 6
			
			if(music==7){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 400;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 7
			
			if(music==8){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 400;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 8
			
			if(music==9){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 400;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 9
			
			if(music==10){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 400 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 10
			
			// This wait stays in force for beats 31 to 60, because the acelerator<30 redraw below
			// no longer applies.
			speed_passe = Random.Range(0.4f, 0.7f);
			
			life=life+4;
			PlayerPrefs.SetInt ("life",life);

			// Bumping to 31 means acelerator equals 30 only once per lap, so this tier runs once.
			acelerator = 31;
			n1.gameObject.SetActive(true);
			StartCoroutine(desligar());
			
			
			// Random.Range with ints excludes the upper bound, so this yields 1 to 8, one clip per
			// value.
			audio1in = Random.Range(1,9);

			if(audio1in == 1){
				
				audio1.GetComponent<AudioSource>().Play();
			}//se o audio 1

			if(audio1in == 2){
				
				audio2.GetComponent<AudioSource>().Play();
			}//se o audio 2

			if(audio1in == 3){
				
				audio3.GetComponent<AudioSource>().Play();
			}//se o audio 3

			if(audio1in == 4){
				
				audio4.GetComponent<AudioSource>().Play();
			}//se o audio 4

			if(audio1in == 5){
				
				audio5.GetComponent<AudioSource>().Play();
			}//se o audio 5

			if(audio1in == 6){
				
				audio6.GetComponent<AudioSource>().Play();
			}//se o audio 6

			if(audio1in == 7){
				
				audio7.GetComponent<AudioSource>().Play();
			}//se o audio 7

			if(audio1in == 8){
				
				audio8.GetComponent<AudioSource>().Play();
			}//se o audio 8

		}//aceleracao de passe 1
		
		
		// Tier 2 on beat 60. passagem_de_passes is 29 here (reset at beat 30, then 29 beats),
		// below 32, so the move is kept.
		if(acelerator==60){
			
			if(passagem_de_passes>=32){
				passagem_de_passes=0;
				passes = Random.Range(1,23);
			}//passagem_de_passes
			
			audio1in = Random.Range(1,9);
			
			if(music==1){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 420 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 570 + music;
				}//valocidade exp
			}//music 1
			
			if(music==2){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 420 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 570 + music;
				}//valocidade exp
			}//music 2
			
			if(music==3){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 420 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 570 + music;
				}//valocidade exp
			}//music 3
			
			if(music==4){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 420 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 570 + music;
				}//valocidade exp
			}//music 4
			
			if(music==5){
				if(dificuldade==1){
					veloz = 340 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 420 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 570 + music;
				}//valocidade exp
			}//music 5
			
			if(music==6){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 430 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 580 + music;
				}//valocidade exp
			}//music 6
			
			if(music==7){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 430 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 580 + music;
				}//valocidade exp
			}//music 7
			
			if(music==8){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 450 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 500 + music;
				}//valocidade exp
			}//music 8
			
			if(music==9){
				if(dificuldade==1){
					veloz = 350 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 450 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 500 + music;
				}//valocidade exp
			}//music 9
			
			if(music==10){
				if(dificuldade==1){
					veloz = 300 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 430 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 560 + music;
				}//valocidade exp
			}//music 10
			
			
			// Shorter waits, kept for beats 61 to 90.
			speed_passe = Random.Range(0.2f, 0.4f);
			life=life+2;
			PlayerPrefs.SetInt ("life",life);
			acelerator = 61;
			n2.gameObject.SetActive(true);
			StartCoroutine(desligar());
			
			if(audio1in == 1){
				
				audio1.GetComponent<AudioSource>().Play();
			}//se o audio 1
			
			if(audio1in == 2){
				
				audio2.GetComponent<AudioSource>().Play();
			}//se o audio 2
			
			if(audio1in == 3){
				
				audio3.GetComponent<AudioSource>().Play();
			}//se o audio 3
			
			if(audio1in == 4){
				
				audio4.GetComponent<AudioSource>().Play();
			}//se o audio 4
			
			if(audio1in == 5){
				
				audio5.GetComponent<AudioSource>().Play();
			}//se o audio 5
			
			if(audio1in == 6){
				
				audio6.GetComponent<AudioSource>().Play();
			}//se o audio 6
			
			if(audio1in == 7){
				
				audio7.GetComponent<AudioSource>().Play();
			}//se o audio 7
			
			if(audio1in == 8){
				
				audio8.GetComponent<AudioSource>().Play();
			}//se o audio 8

		}//aceleracao de passe 2
		
		// Tier 3 on beat 90; passagem_de_passes has reached 58, so the move is re-drawn.
		if(acelerator==90){
			
			if(passagem_de_passes>=38){
				passagem_de_passes=0;
				passes = Random.Range(1,23);
			}//passagem_de_passes
			
			audio1in = Random.Range(1,9);
			
			if(music==1){
				if(dificuldade==1){
					veloz = 380 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 460 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 1
			
			if(music==2){
				if(dificuldade==1){
					veloz = 380 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 460 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 2
			
			if(music==3){
				if(dificuldade==1){
					veloz = 380 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 460 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 3
			
			if(music==4){
				if(dificuldade==1){
					veloz = 380 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 460 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 530 + music;
				}//valocidade exp
			}//music 4
			
			if(music==5){
				if(dificuldade==1){
					veloz = 300 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 400 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 550 + music;
				}//valocidade exp
			}//music 5
			
			if(music==6){
				if(dificuldade==1){
					veloz = 400 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 500 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 650 + music;
				}//valocidade exp
			}//music 6
			
			if(music==7){
				if(dificuldade==1){
					veloz = 400 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 500 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 650 + music;
				}//valocidade exp
			}//music 7
			
			if(music==8){
				if(dificuldade==1){
					veloz = 400 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 500 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 650 + music;
				}//valocidade exp
			}//music 8
			
			if(music==9){
				if(dificuldade==1){
					veloz = 400 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 500 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 650 + music;
				}//valocidade exp
			}//music 9
			
			if(music==10){
				if(dificuldade==1){
					veloz = 470 + music;
				}//valocidade ama
				
				if(dificuldade==2){
					veloz = 510 + music;
				}//valocidade med
				
				if(dificuldade==3){
					veloz = 650 + music;
				}//valocidade exp
			}//music 10
			
			
			// Shortest waits, kept for beats 91 to 120.
			speed_passe = Random.Range(0.1f, 0.3f);
			
			life=life+4;
			PlayerPrefs.SetInt ("life",life);
			
			acelerator = 91;
			n3.gameObject.SetActive(true);
			StartCoroutine(desligar());


			if(audio1in == 1){
				
				audio1.GetComponent<AudioSource>().Play();
			}//se o audio 1
			
			if(audio1in == 2){
				
				audio2.GetComponent<AudioSource>().Play();
			}//se o audio 2
			
			if(audio1in == 3){
				
				audio3.GetComponent<AudioSource>().Play();
			}//se o audio 3
			
			if(audio1in == 4){
				
				audio4.GetComponent<AudioSource>().Play();
			}//se o audio 4
			
			if(audio1in == 5){
				
				audio5.GetComponent<AudioSource>().Play();
			}//se o audio 5
			
			if(audio1in == 6){
				
				audio6.GetComponent<AudioSource>().Play();
			}//se o audio 6
			
			if(audio1in == 7){
				
				audio7.GetComponent<AudioSource>().Play();
			}//se o audio 7
			
			if(audio1in == 8){
				
				audio8.GetComponent<AudioSource>().Play();
			}//se o audio 8
			
		}//aceleracao de passe 3
		
		// Wraps the lap: veloz drops to 320 and acelerator restarts, so the acelerator<30 check
		// below redraws speed_passe in this same beat.
		if(acelerator==120){
			acelerator = 0;
			veloz = 320;
			life=life+4;
			PlayerPrefs.SetInt ("life",life);
		}
		
		// For beats 1 to 29 of each lap a new wait of 0.4 to 0.9 s is drawn every beat.
		if(acelerator<30){
			speed_passe = Random.Range(0.4f, 0.9f);
		}//aceleracaoo de passe 0
		
		// Values 1-4, 5-8 and 9-12 each map to green, red, blue and yellow in turn, giving each
		// color 3 of 13 chances.
		cores = Random.Range(0,13);
		
		if(cores==1){
			// The local go hides the go field; each spawn is parented under canvas1.
			GameObject go = Instantiate(verde,ref_verd.transform.position,ref_verd.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 1
		
		if(cores==2){
			GameObject go = Instantiate(vermelho,ref_verm.transform.position,ref_verm.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 2
		
		if(cores==3){
			GameObject go = Instantiate(azul,ref_azul.transform.position,ref_azul.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 3
		
		if(cores==4){
			GameObject go = Instantiate(amarelo,ref_amar.transform.position,ref_amar.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 4
		
		if(cores==5){
			GameObject go = Instantiate(verde,ref_verd.transform.position,ref_verd.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 5
		
		if(cores==6){
			GameObject go = Instantiate(vermelho,ref_verm.transform.position,ref_verm.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 6
		
		if(cores==7){
			GameObject go = Instantiate(azul,ref_azul.transform.position,ref_azul.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 7
		if(cores==8){
			GameObject go = Instantiate(amarelo,ref_amar.transform.position,ref_amar.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 8
		
		
		if(cores==9){
			GameObject go = Instantiate(verde,ref_verd.transform.position,ref_verd.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 9
		
		if(cores==10){
			GameObject go = Instantiate(vermelho,ref_verm.transform.position,ref_verm.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 10
		
		if(cores==11){
			GameObject go = Instantiate(azul,ref_azul.transform.position,ref_azul.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 11
		
		if(cores==12){
			GameObject go = Instantiate(amarelo,ref_amar.transform.position,ref_amar.transform.rotation) as GameObject;
			go.transform.parent = canvas1.transform;
		}//se for 12
		
		// Spots follow only cores 1 to 4; any other value, including 5 to 12, turns every spot
		// off.
		if(cores==1){
			spotverde.gameObject.SetActive(true);
		}else{
			spotverde.gameObject.SetActive(false);
		}//se for 1
		
		if(cores==2){
			spotvermelho.gameObject.SetActive(true);
		}else{
			spotvermelho.gameObject.SetActive(false);
		}//se for 2
		
		if(cores==3){
			spotazul.gameObject.SetActive(true);
		}else{
			spotazul.gameObject.SetActive(false);
		}//se for 3
		
		if(cores==4){
			spotamarelo.gameObject.SetActive(true);
		}else{
			spotamarelo.gameObject.SetActive(false);
		}//se for 4
		
		// Each beat is a new coroutine started here; nothing in this class stops the chain except
		// loading another scene.
		StartCoroutine(dancar1());
		
	}//fim do ienumerator dacnar1
	
	
	/// <summary>
	/// Runs every frame alongside the beat loop: mirrors glow states, reloads shared values from
	/// PlayerPrefs, ticks the clock and checks its end, picks the character clip, and refreshes the
	/// texts.
	/// </summary>
	void Update() {
		
		// While a bri object is active its bri*a partner and brilhogeral are turned on and another
		// deslig1 is started, once per frame.
		if(bri1.gameObject.active){
			
			bri1a.SetActive(true);
			brilhogeral.SetActive(true);
			StartCoroutine(deslig1());
			
		}else{
			
			bri1a.SetActive(false);
		}//se o bri1
		
		if(bri2.gameObject.active){
			
			brilhogeral.SetActive(true);
			bri2a.SetActive(true);
			
			StartCoroutine(deslig1());
			
			
		}else{
			
			bri2a.SetActive(false);
		}//se o bri2

		if(bri3.gameObject.active){
			
			brilhogeral.SetActive(true);
			bri3a.SetActive(true);
			StartCoroutine(deslig1());
			
			
		}else{

			bri3a.SetActive(false);
		}//se o bri3

		if(bri4.gameObject.active){
			
			brilhogeral.SetActive(true);
			bri4a.SetActive(true);
			StartCoroutine(deslig1());
			
			
		}else{
			
			bri4a.SetActive(false);
		}//se o bri4
		
		
		// life can pass 1000 through bonuses, while the bar's maximum stays at 1000.
		lifeok.value = life;
		lifeok.maxValue = 1000;
		
		// Reloaded each frame, so any write to the "especial" key moves the meter.
		especial=PlayerPrefs.GetFloat("especial");
		
		
		// At 1 or less the meter refills to 40 at once, which stops this from firing again next
		// frame, and desligarmagia follows 5 s later.
		if(especial<=1){
			especial=40;
			PlayerPrefs.SetFloat("especial",especial);
			magic.gameObject.SetActive(true);
			StartCoroutine(desligarmagia());
		}//fim do mainslider

		mainSlider.value = especial;
		
		block1=PlayerPrefs.GetInt("block1");
		block2=PlayerPrefs.GetInt("block2");
		block3=PlayerPrefs.GetInt("block3");
		block4=PlayerPrefs.GetInt("block4");
		block5=PlayerPrefs.GetInt("block5");
		block6=PlayerPrefs.GetInt("block6");
		block7=PlayerPrefs.GetInt("block7");
		block8=PlayerPrefs.GetInt("block8");
		block9=PlayerPrefs.GetInt("block9");
		
		
		
		// The end checks run before this frame's tick, so the clock reaching 0 : 0 loads gameover2
		// on the following frame.
		if (minutes <=0 ){
			// In the last 20 seconds unlocks are checked every frame: songs 1 to 8 each unlock the
			// next when highpop passes a threshold, some only on harder difficulty; e.g. song 3
			// needs highpop over 500 and difficulty 2 or 3 to set block4. Since dancar1 stores
			// current life in the pop key each beat, highpop is this round's life. Songs 9 and 10
			// unlock nothing.
			if (seconds <=20 ){
				
				fimtempo.GetComponent<Animation>().Play("time1");

				if(music==1 && highpop > 500){
					block2=2;
					PlayerPrefs.SetInt ("block2",block2);
				}//se o music ==2

				if(music==2 && highpop > 700){
					block3=2;
					PlayerPrefs.SetInt ("block3",block3);
				}//se o music ==3

				if(music==3 && highpop > 500 && dificuldade >= 2){
					block4=2;
					PlayerPrefs.SetInt ("block4",block4);
				}//se o music ==4

				if(music==4 && highpop > 650 && dificuldade >= 2){
					block5=2;
					PlayerPrefs.SetInt ("block5",block5);
				}//se o music ==5

				if(music==5 && highpop > 400 && dificuldade >= 3){
					block6=2;
					PlayerPrefs.SetInt ("block6",block6);
				}//se o music ==6

				if(music==6 && highpop > 900 && dificuldade >= 2){
					block7=2;
					PlayerPrefs.SetInt ("block7",block7);
				}//se o music ==7

				if(music==7 && highpop > 750 && dificuldade >= 3){
					block8=2;
					PlayerPrefs.SetInt ("block8",block8);
				}//se o music ==8

				if(music==8 && highpop > 900 && dificuldade >= 3){
					block9=2;
					PlayerPrefs.SetInt ("block9",block9);
				}//se o music ==9
			}//if seconds 20
			
			if (seconds <=0 ){
				
				Application.LoadLevel("gameover2");
				
			}
	    }// if minutes <= 0

		// When the sub-second counter runs out a second is removed; at 0 seconds a minute is taken
		// and seconds reset to 59, e.g. 2 : 0 becomes 1 : 59.
		if(miliseconds <=0 ){
			if (seconds <=0 ){
				minutes -- ;
				seconds = 59;
			}else if (seconds >= 0){
				seconds -- ;
			}
			
			// Refilled to 100 and drained at 100 per second, so one clock second lasts about one
			// real second.
			miliseconds = 100;
		}


		
		miliseconds -= Time.deltaTime * 100;
		// No zero padding: one minute five seconds shows as "1 : 5".
		min.text = minutes.ToString()+" : "+seconds.ToString();
		
		persona = PlayerPrefs.GetInt("persona");
		
		rec_idle = PlayerPrefs.GetInt("idle");
		
		// rec_idle 2 overrides the move: idle_dance plays whatever passes holds.
		if(rec_idle==2){
			
			if(persona==1){
				boy.GetComponent<Animation>().Play("idle_dance");
			}
			
			if(persona==2){
				girl.GetComponent<Animation>().Play("idle_dance");
			}
			
			if(persona==3){
				macona.GetComponent<Animation>().Play("idle_dance");
			}
		}//se o rec_idle == 2
		
		if(rec_idle!=2){
			
			// passes is 0 only until comecar4 runs, giving idle during the countdown.
			if(passes==0){
				if(persona==1){
					boy.GetComponent<Animation>().Play("idle");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("idle");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("idle");
				}
			}//passes 0
			
			if(passes==1){
				if(persona==1){
					boy.GetComponent<Animation>().Play("idle_dance");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("idle_dance");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("idle_dance");
				}
			}
			
			// Move clips are offset by one: passes 2 plays passe1 and passes 17 plays passe16.
			if(passes==2){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe1");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe1");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe1");
				}
			}
			
			if(passes==3){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe2");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe2");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe2");
				}
			}
			
			if(passes==4){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe3");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe3");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe3");
				}
			}
			
			if(passes==5){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe4");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe4");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe4");
				}
			}
			
			if(passes==6){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe5");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe5");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe5");
				}
			}
			
			if(passes==7){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe6");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe6");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe6");
				}
			}
			
			if(passes==8){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe7");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe7");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe7");
				}
			}
			
			if(passes==9){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe8");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe8");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe8");
				}
			}
			
			if(passes==10){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe9");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe9");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe9");
				}
			}
			
			if(passes==11){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe10");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe10");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe10");
				}
			}
			
			if(passes==12){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe11");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe11");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe11");
				}
			}
			
			if(passes==13){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe12");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe12");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe12");
				}
			}
			
			if(passes==14){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe13");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe13");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe13");
				}
			}
			
			if(passes==15){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe14");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe14");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe14");
				}
			}
			
			if(passes==16){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe15");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe15");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe15");
				}
			}
			
			if(passes==17){
				if(persona==1){
					boy.GetComponent<Animation>().Play("passe16");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("passe16");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("passe16");
				}
			}
			
			// The special clips follow: passes 18 to 22 play especial1 to especial5.
			if(passes==18){
				if(persona==1){
					boy.GetComponent<Animation>().Play("especial1");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("especial1");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("especial1");
				}
			}//passe 18
			
			if(passes==19){
				if(persona==1){
					boy.GetComponent<Animation>().Play("especial2");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("especial2");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("especial2");
				}
			}//passe 19
			
			if(passes==20){
				if(persona==1){
					boy.GetComponent<Animation>().Play("especial3");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("especial3");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("especial3");
				}
			}//passe 20
			
			if(passes==21){
				if(persona==1){
					boy.GetComponent<Animation>().Play("especial4");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("especial4");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("especial4");
				}
			}//passe 21
			
			if(passes==22){
				if(persona==1){
					boy.GetComponent<Animation>().Play("especial5");
				}
				
				if(persona==2){
					girl.GetComponent<Animation>().Play("especial5");
				}
				
				if(persona==3){
					macona.GetComponent<Animation>().Play("especial5");
				}
			}//passe 22

			
			
		}//se o rec_idle!=2
		
		
		// Reloaded last, so the key rather than the field carries life into the next frame.
		life = PlayerPrefs.GetInt ("life");
		
		cores = Random.Range(0,16);
		
		// combo is not changed in this class after Start; the shown value comes from the "combo"
		// key.
		combo = PlayerPrefs.GetInt ("combo");
		score = PlayerPrefs.GetInt ("score");
		
		
		
		// Records are keyed by difficulty prefix plus song number, e.g. "high_exp10"; a difficulty
		// outside 1 to 3 leaves highscore and highpop as they were.
		if(dificuldade == 1){
			highscore = PlayerPrefs.GetInt ("high_ama"+music);
		}//if dificuldade
		
		if(dificuldade == 2){
			highscore = PlayerPrefs.GetInt ("high_med"+music);
		}//if dificuldade
		
		if(dificuldade == 3){
			highscore = PlayerPrefs.GetInt ("high_exp"+music);
		}//if dificuldade
		
		
		
		if(dificuldade == 1){
			highpop = PlayerPrefs.GetInt ("pop_ama"+music);
		}//if dificuldade
		
		if(dificuldade == 2){
			highpop = PlayerPrefs.GetInt ("pop_med"+music);
		}//if dificuldade
		
		if(dificuldade == 3){
			highpop = PlayerPrefs.GetInt ("pop_exp"+music);
		}//if dificuldade
		
		
		combotx.text = combo.ToString();
		scoreTx.text = score.ToString();
		
		// The combo display appears at 10 and hides again below it.
		if(combo>=10){
			apcombo.gameObject.SetActive(true);
		}else{
			apcombo.gameObject.SetActive(false);
		}//if combo >= 10
		
	}//fim do void update

}//fim do public class
