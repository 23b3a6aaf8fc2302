using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part around the scripts: loads the scenes they ask for, runs the frames, passes a
/// player's taps to the scripts' public methods and shows the screen. No rule of the game is here.
/// </summary>
public class Jogo {

	public const float quadro = 0.02f;

	public string cena;

	readonly TextWriter saida;

	static readonly Dictionary<string, Color> cores = new Dictionary<string, Color> {
		{ "red", Color.red }, { "green", Color.green }, { "yellow", Color.yellow }, { "magenta", Color.magenta },
	};

	public Jogo (TextWriter saida) {
		this.saida = saida;
	}

	public void Carregar (string nome) {
		Engine.levelToLoad = null;
		if (!Cenas.montagens.TryGetValue (nome, out Action montar)) {
			saida.WriteLine ("no scene " + nome);
			return;
		}
		Engine.Clear ();
		montar ();
		cena = nome;
		saida.WriteLine ("scene " + nome);
		// As in the engine, the scene's first frame runs before a tap can reach it.
		Engine.Frame (quadro);
		TrocarCena ();
	}

	// A scene that a script asked for loads at the end of the frame.
	void TrocarCena () {
		if (Engine.levelToLoad != null)
			Carregar (Engine.levelToLoad);
	}

	public void Esperar (float segundos) {
		for (int i = 0; i < Math.Round (segundos / quadro); i++) {
			Engine.Frame (quadro);
			TrocarCena ();
		}
	}

	public GameObject Objeto (string nome) {
		return Engine.objects.Find (o => o.name == nome);
	}

	/// <summary>What a tap on a button wired to that method does.</summary>
	public void Clicar (string script, string metodo) {
		Type tipo = typeof (chamar1).Assembly.GetType (script);
		GameObject objeto = tipo == null ? null : Engine.objects.Find (o => o.active && o.GetComponent (tipo) != null);
		if (objeto == null) {
			saida.WriteLine ("no script " + script + " in this scene");
			return;
		}
		MethodInfo metodoPublico = tipo.GetMethod (metodo, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
		if (metodoPublico == null) {
			saida.WriteLine ("no method " + metodo + " on " + script);
			return;
		}
		metodoPublico.Invoke (objeto.GetComponent (tipo), null);
		TrocarCena ();
	}

	public void Mostrar () {
		saida.WriteLine (cena);
		List<string> outros = new List<string> ();
		foreach (GameObject objeto in Engine.objects) {
			if (!objeto.active)
				continue;
			string mostra = Mostra (objeto);
			if (mostra == null)
				outros.Add (objeto.name);
			else
				saida.WriteLine ("  " + objeto.name + ": " + mostra);
		}
		saida.WriteLine ("  and " + string.Join (" ", outros));
		// Sounds and logs since the last show, a repeat folded into a count.
		List<string> linhas = Engine.lines;
		for (int i = 0, j; i < linhas.Count; i = j) {
			for (j = i; j < linhas.Count && linhas[j] == linhas[i]; j++) { }
			saida.WriteLine ("  > " + linhas[i] + (j - i > 1 ? " x" + (j - i) : ""));
		}
		linhas.Clear ();
	}

	static string Mostra (GameObject objeto) {
		if (objeto.GetComponent<Text> () is Text texto) {
			foreach (KeyValuePair<string, Color> cor in cores)
				if (texto.color.Equals (cor.Value))
					return texto.text + " (" + cor.Key + ")";
			return texto.text;
		}
		if (objeto.GetComponent<Slider> () is Slider barra)
			return barra.value.ToString (CultureInfo.InvariantCulture);
		if (objeto.GetComponent<Animation> () is Animation animacao)
			return animacao.lastPlayed;
		if (objeto.GetComponent<Collider2D> () != null)
			return string.Format (CultureInfo.InvariantCulture, "at {0:0}, {1:0}", objeto.transform.position.x, objeto.transform.position.y);
		return null;
	}

	/// <summary>One command of the player's: click SCRIPT METHOD, wait SECONDS or show.</summary>
	public void Comando (string linha) {
		string[] partes = linha.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (partes.Length == 0)
			return;
		if (partes[0] == "click" && partes.Length == 3)
			Clicar (partes[1], partes[2]);
		else if (partes[0] == "wait" && partes.Length == 2) {
			if (float.TryParse (partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos) && segundos >= 0)
				Esperar (segundos);
			else
				saida.WriteLine ("not a number of seconds: " + partes[1]);
		}
		else if (partes[0] == "show" && partes.Length == 1)
			Mostrar ();
		else
			saida.WriteLine ("unknown command: " + linha.Trim () + " (click SCRIPT METHOD, wait SECONDS, show)");
	}
}
