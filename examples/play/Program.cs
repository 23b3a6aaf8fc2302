using System;

/// <summary>Starts the game at its title scene and plays the commands read from standard input, one a line.</summary>
public static class Program {

	public static void Main () {
		Jogo jogo = new Jogo (Console.Out);
		jogo.Carregar ("title");
		string linha;
		while ((linha = Console.ReadLine ()) != null)
			jogo.Comando (linha);
	}
}
