/*
 * Drives the title and Menu scenes through the host's taps and checks what the ger_loja methods
 * show: stepping through three dancers and stopping at both ends, locked and unlocked songs, each
 * difficulty's colour and records, the two tabs, and the start that passes through load1 into
 * gameplay.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Partida {

	[Fact]
	public void O_titulo_abre_o_menu () {
		jogo.Carregar ("title");
		jogo.Clicar ("chamar1", "chamar_load");
		Assert.Equal ("Menu", jogo.cena);
	}

	[Fact]
	public void Vai_e_vem_passam_pelos_tres_dancarinos_e_param_nas_pontas () {
		jogo.Carregar ("Menu");
		// vem from the first dancer leaves Guga shown: the list stops at its start.
		jogo.Clicar ("ger_loja", "vem");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal ("Guga", Texto ("name1").text);
		Assert.True (Ativo ("p1"));
		jogo.Clicar ("ger_loja", "vai");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal ("Camila", Texto ("name1").text);
		Assert.True (Ativo ("p2"));
		Assert.False (Ativo ("p1"));
		// Two vai from the second dancer reach the third and stop there, so persona ends at 3.
		jogo.Clicar ("ger_loja", "vai");
		jogo.Clicar ("ger_loja", "vai");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal ("Xandy", Texto ("name1").text);
		Assert.Equal (3, PlayerPrefs.GetInt ("persona"));
		jogo.Clicar ("ger_loja", "vem");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal ("Camila", Texto ("name1").text);
	}

	[Fact]
	public void Uma_musica_bloqueada_diz_o_que_a_libera_e_uma_liberada_e_escolhida () {
		jogo.Carregar ("Menu");
		// A locked song is not chosen: music stays 1, and its requirement shows in place of its
		// name.
		jogo.Clicar ("ger_loja", "music2");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Assert.False (Ativo ("music_name"));
		Assert.Equal ("Earn 500 popularity", Texto ("music_name2").text);
		Assert.Equal ("Amateur Level - Music 1", Texto ("nivel_mus2").text);
		Assert.Equal ("Unlocked", Texto ("un1").text);
		Assert.Equal ("Blocked", Texto ("un2").text);
		Assert.Equal (Color.red, Texto ("un2").color);

		PlayerPrefs.SetInt ("block2", 2);
		// Reloading starts a fresh Menu with block2 already 2.
		jogo.Carregar ("Menu");
		jogo.Clicar ("ger_loja", "music2");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal (2, PlayerPrefs.GetInt ("music"));
		Assert.True (Ativo ("m2"));
		Assert.Equal ("Music 2", Texto ("music_name").text);
		Assert.Equal ("", Texto ("music_name2").text);
		Assert.Equal ("Unlocked", Texto ("un2").text);
		Assert.Equal ("Blocked", Texto ("un9").text);
	}

	[Fact]
	public void A_dificuldade_aparece_na_sua_cor_com_os_recordes_da_musica () {
		PlayerPrefs.SetInt ("block3", 2);
		PlayerPrefs.SetInt ("high_ama3", 12);
		PlayerPrefs.SetInt ("high_med3", 34);
		PlayerPrefs.SetInt ("high_exp3", 56);
		PlayerPrefs.SetInt ("pop_exp3", 780);
		// A record for another song, which must not appear among the shown ones.
		PlayerPrefs.SetInt ("high_exp1", 99);
		jogo.Carregar ("Menu");
		jogo.Clicar ("ger_loja", "music3");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal ("12", Texto ("high_ama").text);
		Assert.Equal ("34", Texto ("high_med").text);
		Assert.Equal ("56", Texto ("high_exp").text);
		Assert.Equal ("780", Texto ("pop_exp").text);

		(string metodo, string nivel, Color cor)[] modos = { ("mod2", "Normal", Color.yellow), ("mod3", "Expert", Color.magenta), ("mod1", "Amateur", Color.green) };
		foreach (var modo in modos) {
			jogo.Clicar ("ger_loja", modo.metodo);
			jogo.Esperar (Jogo.quadro);
			Assert.Equal (modo.nivel, Texto ("nivel_mus").text);
			Assert.Equal (modo.cor, Texto ("nivel_mus").color);
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("dificuldade"));
	}

	[Fact]
	public void As_abas_mostram_o_painel_do_dancarino_ou_o_das_musicas () {
		jogo.Carregar ("Menu");
		jogo.Clicar ("ger_loja", "chamarmusic");
		jogo.Esperar (Jogo.quadro);
		Assert.True (Ativo ("music"));
		Assert.False (Ativo ("dancer"));
		Assert.False (Ativo ("hero"));
		jogo.Clicar ("ger_loja", "chamardancer");
		jogo.Esperar (Jogo.quadro);
		Assert.False (Ativo ("music"));
		Assert.True (Ativo ("dancer"));
		Assert.True (Ativo ("hero"));
	}

	[Fact]
	public void Start_passa_pelo_load1_e_chega_sozinho_ao_gameplay () {
		jogo.Carregar ("Menu");
		// star1 loads load1 at once; load1's script then asks for gameplay after 2 s, well within
		// the 5 s waited.
		jogo.Clicar ("ger_loja", "star1");
		Assert.Equal ("load1", jogo.cena);
		EsperarAte (() => jogo.cena == "gameplay", 5);
	}
}
