/*
 * Sets music 4 and difficulty 2, with records for other songs and difficulties beside them, then
 * checks that the game-over scene shows the score, only the matching record (90) and the life as
 * popularity, and that its buttons load gameplay or Menu.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Partida {

	[Fact]
	public void Mostra_pontos_recorde_da_musica_e_dificuldade_e_popularidade_e_leva_ao_jogo_ou_ao_menu () {
		PlayerPrefs.SetInt ("music", 4);
		PlayerPrefs.SetInt ("dificuldade", 2);
		PlayerPrefs.SetInt ("score", 40);
		PlayerPrefs.SetInt ("life", 500);
		PlayerPrefs.SetInt ("high_med4", 90);
		PlayerPrefs.SetInt ("high_exp4", 70);
		PlayerPrefs.SetInt ("high_med3", 80);
		jogo.Carregar ("gameover");
		jogo.Esperar (Jogo.quadro);
		Assert.Equal ("40", Texto ("sco").text);
		Assert.Equal ("90", Texto ("high").text);
		Assert.Equal ("500", Texto ("pop").text);
		jogo.Clicar ("ger_over", "gameplay");
		Assert.Equal ("gameplay", jogo.cena);

		jogo.Carregar ("gameover2");
		jogo.Clicar ("ger_over", "Menu");
		Assert.Equal ("Menu", jogo.cena);
	}
}
