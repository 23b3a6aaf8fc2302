/*
 * Plays the gameplay scene through the Jogo host with preferences set beforehand and checks its
 * rules frame by frame: the countdown and clock, hits, misses and wasted taps, the special,
 * unlocking the next song, records, and the two ways the scene ends. Some tests clone the
 * manager's note prefabs at chosen heights instead of waiting for the song to drop notes.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : Partida {

	// The countdown takes 4 s; the first note falls at 5 s.
	const float inicioDasNotas = 5.1f;

	/// <summary>
	/// Music and difficulty must be set before the load, since Carregar already runs the scene's
	/// first frame, where the scripts' Start is called.
	/// </summary>
	void Jogar (int musica, int dificuldade) {
		PlayerPrefs.SetInt ("music", musica);
		PlayerPrefs.SetInt ("dificuldade", dificuldade);
		jogo.Carregar ("gameplay");
	}

	/// <summary>
	/// The prefabs are not in Engine.objects and the buttons are not clones, so neither matches:
	/// the first match is a live falling note.
	/// </summary>
	GameObject Nota () {
		return Engine.objects.Find (o => o.name.EndsWith ("(Clone)") && o.GetComponent<Collider2D> () != null);
	}

	[Fact]
	public void A_contagem_corre_o_dancarino_aparece_as_notas_caem_e_o_tempo_desce () {
		PlayerPrefs.SetInt ("persona", 3);
		Jogar (1, 1);
		Assert.True (Ativo ("macona"));
		Assert.False (Ativo ("boy"));
		Assert.False (Ativo ("girl"));
		Assert.Equal ("2 : 29", Texto ("min").text);
		foreach (string contagem in new[] { "cont1", "cont2", "cont3", "go" }) {
			jogo.Esperar (1);
			Assert.True (Ativo (contagem), contagem);
		}
		// Four one-second waits take the clock from 2 : 29 to 2 : 25.
		Assert.Equal ("2 : 25", Texto ("min").text);
		Assert.Null (Nota ());
		EsperarAte (() => Nota () != null, 2);
		float altura = Nota ().transform.position.y;
		jogo.Esperar (0.1f);
		// Falling means y decreasing, from the spawn height toward the buttons at y 100.
		Assert.True (Nota ().transform.position.y < altura);
	}

	[Fact]
	public void Tocar_o_botao_com_a_nota_dentro_marca_2_e_soma_1_ao_combo () {
		Jogar (1, 1);
		// Waits up to 30 s for the green button's field to read 2, the state in which the test
		// expects a tap to score.
		EsperarAte (() => Script<butverde> ().teste_verde == 2, 30);
		int combo = PlayerPrefs.GetInt ("combo");
		jogo.Clicar ("butverde", "chamar");
		Assert.True (Ativo ("bri1"));
		// The score is polled for up to 0.2 s because it may change a frame or more after the tap.
		EsperarAte (() => PlayerPrefs.GetInt ("score") != 0, 0.2f);
		Assert.Equal (2, PlayerPrefs.GetInt ("score"));
		Assert.Equal (combo + 1, PlayerPrefs.GetInt ("combo"));
		jogo.Esperar (Jogo.quadro);
		// The score text is read only after one more frame has run.
		Assert.Equal ("2", Texto ("scoreTx").text);
	}

	/// <summary>
	/// Clones a lane's prefab at its own x and the given height; the clone joins Engine.objects at
	/// once and its behaviours start in the next frame.
	/// </summary>
	void NovaNota (string cor, float altura) {
		GameObject nota = (GameObject)typeof (gerenciador_dance).GetField (cor).GetValue (Script<gerenciador_dance> ());
		Object.Instantiate (nota, new Vector3 (nota.transform.position.x, altura, 0), nota.transform.rotation);
	}

	/// <summary>
	/// Engine.lines is cleared only by Mostrar, so this count grows through a test and is compared
	/// against a baseline.
	/// </summary>
	int Sons () {
		return Engine.lines.FindAll (linha => linha == "sound acert").Count;
	}

	[Fact]
	public void Notas_de_varias_pistas_no_mesmo_passo_contam_todas_e_cada_botao_soa_uma_vez () {
		Jogar (1, 1);
		int sons = Sons ();
		foreach (string cor in new[] { "verde", "vermelho", "azul", "amarelo" })
			NovaNota (cor, Cenas.alturaBotoes);
		jogo.Esperar (5 * Jogo.quadro);
		// In 5 frames a note falls about 70 (700 a second), still within the 90 that keeps an 80
		// box and a 100 box overlapping, so each pair gets a single enter and one sound.
		Assert.Equal (sons + 4, Sons ());
		foreach (string botao in new[] { "butverde", "butvermelho", "butazul", "butamarelo" })
			jogo.Clicar (botao, "chamar");
		jogo.Esperar (2 * Jogo.quadro);
		// Four hits at 2 points each make 8, and each adds 1 to the combo.
		Assert.Equal (8, PlayerPrefs.GetInt ("score"));
		Assert.Equal (4, PlayerPrefs.GetInt ("combo"));

		int vida = PlayerPrefs.GetInt ("life");
		// Just above the line at y -100: they reach it together in the second step.
		NovaNota ("azul", -30);
		NovaNota ("verde", -30);
		// From y -30 a note is 70 above the line's centre, out of the 65 that an 80 box and a 50
		// box need to overlap; one frame's fall of 14 brings it to 56.
		jogo.Esperar (3 * Jogo.quadro);
		// Each missed note costs 80, so two together cost 160: both are counted.
		Assert.Equal (vida - 160, PlayerPrefs.GetInt ("life"));
	}

	[Fact]
	public void Uma_nota_perdida_custa_80_e_zera_o_combo_e_um_toque_em_vao_custa_10 () {
		Jogar (1, 1);
		jogo.Esperar (inicioDasNotas);
		// Setting the combo to 5 just before lets the test see a miss zero it.
		PlayerPrefs.SetInt ("combo", 5);
		int vida = PlayerPrefs.GetInt ("life");
		EsperarAte (() => PlayerPrefs.GetInt ("life") != vida, 5);
		Assert.Equal (vida - 80, PlayerPrefs.GetInt ("life"));
		Assert.Equal (0, PlayerPrefs.GetInt ("combo"));

		// A tap while the red button's field reads 0 has no note to hit and costs 10.
		EsperarAte (() => Script<butvermelho> ().teste_vermelho == 0, 1);
		vida = PlayerPrefs.GetInt ("life");
		jogo.Clicar ("butvermelho", "chamar");
		Assert.Equal (vida - 10, PlayerPrefs.GetInt ("life"));
	}

	[Fact]
	public void O_especial_esgotado_mostra_a_magia_e_5_s_depois_da_100_pontos_e_50_de_vida () {
		Jogar (1, 1);
		PlayerPrefs.SetFloat ("especial", 1);
		jogo.Esperar (Jogo.quadro);
		Assert.True (Ativo ("magic"));
		jogo.Esperar (4.9f);
		Assert.Equal (0, PlayerPrefs.GetInt ("score"));
		jogo.Esperar (0.1f);
		Assert.False (Ativo ("magic"));
		Assert.Equal (100, PlayerPrefs.GetInt ("score"));
		Assert.Equal (1050, PlayerPrefs.GetInt ("life"));
		// Checks that a wasted tap still costs 10 after the special has ended.
		jogo.Clicar ("butvermelho", "chamar");
		Assert.Equal (1040, PlayerPrefs.GetInt ("life"));
	}

	/// <summary>
	/// Sets the manager's clock to 0 minutes and the given seconds, then runs two frames so the
	/// manager acts on it.
	/// </summary>
	void AcabarOTempo (float segundos = 15) {
		gerenciador_dance gerenciador = Script<gerenciador_dance> ();
		gerenciador.minutes = 0;
		gerenciador.seconds = segundos;
		jogo.Esperar (2 * Jogo.quadro);
	}

	[Fact]
	public void No_fim_do_tempo_a_popularidade_libera_a_proxima_musica_se_a_dificuldade_basta () {
		PlayerPrefs.SetInt ("pop_ama1", 501);
		Jogar (1, 1);
		AcabarOTempo ();
		Assert.Equal (2, PlayerPrefs.GetInt ("block2"));
		Assert.Equal ("time1", jogo.Objeto ("fimtempo").GetComponent<Animation> ().lastPlayed);

		PlayerPrefs.SetInt ("pop_ama3", 900);
		// At music 3, 900 popularity at difficulty 1 unlocks nothing, while the same popularity at
		// difficulty 2 does.
		Jogar (3, 1);
		AcabarOTempo ();
		Assert.Equal (0, PlayerPrefs.GetInt ("block4"));

		PlayerPrefs.SetInt ("pop_med3", 900);
		Jogar (3, 2);
		AcabarOTempo ();
		Assert.Equal (2, PlayerPrefs.GetInt ("block4"));

		PlayerPrefs.SetInt ("pop_med4", 650);
		Jogar (4, 2);
		AcabarOTempo ();
		// At music 4, 650 popularity at difficulty 2 leaves music 5 locked.
		Assert.Equal (0, PlayerPrefs.GetInt ("block5"));
	}

	[Fact]
	public void O_recorde_so_e_guardado_quando_batido () {
		PlayerPrefs.SetInt ("high_med2", 50);
		Jogar (2, 2);
		jogo.Esperar (inicioDasNotas);
		Assert.Equal (50, PlayerPrefs.GetInt ("high_med2"));
		// Raising the score above the record of 50 makes it stored within a second, under the
		// current difficulty's key only.
		PlayerPrefs.SetInt ("score", 60);
		jogo.Esperar (1);
		Assert.Equal (60, PlayerPrefs.GetInt ("high_med2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("high_ama2"));
	}

	[Fact]
	public void Sem_vida_vai_ao_gameover_com_o_recorde_batido () {
		PlayerPrefs.SetInt ("high_exp2", 10);
		PlayerPrefs.SetInt ("high_ama2", 99);
		Jogar (2, 3);
		jogo.Esperar (inicioDasNotas);
		PlayerPrefs.SetInt ("score", 30);
		PlayerPrefs.SetInt ("life", 0);
		EsperarAte (() => jogo.cena == "gameover", 1);
		jogo.Esperar (Jogo.quadro);
		// 30 rather than 99: the game-over screen shows the record of difficulty 3, which the
		// score of 30 beat.
		Assert.Equal ("30", Texto ("high").text);
	}

	[Fact]
	public void O_tempo_em_0_0_vai_ao_gameover2_e_sair_volta_ao_menu () {
		Jogar (1, 1);
		AcabarOTempo (1);
		EsperarAte (() => jogo.cena == "gameover2", 2);

		Jogar (1, 1);
		// Clicar loads a scene that the method asked for, so Menu is current as soon as the call
		// returns.
		jogo.Clicar ("gerenciador_dance", "sairok");
		Assert.Equal ("Menu", jogo.cena);
	}
}
