using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is shared by the whole run, as in the engine: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>A new game for each test: nothing stored, no lane button left pressed.</summary>
public abstract class Partida {

	protected readonly Jogo jogo = new Jogo (TextWriter.Null);

	protected Partida () {
		PlayerPrefs.DeleteAll ();
		butverde.pode = butvermelho.pode = butazul.pode = butamarelo.pode = butlaranja.pode = butrosa.pode = 0;
	}

	protected void EsperarAte (Func<bool> condicao, float limite) {
		for (float passado = 0; !condicao (); passado += Jogo.quadro) {
			Assert.True (passado < limite, "waited " + limite + " s in vain");
			jogo.Esperar (Jogo.quadro);
		}
	}

	protected T Script<T> () where T : Component {
		return jogo.Objeto (typeof (T).Name).GetComponent<T> ();
	}

	protected Text Texto (string nome) {
		return jogo.Objeto (nome).GetComponent<Text> ();
	}

	protected bool Ativo (string nome) {
		return jogo.Objeto (nome).active;
	}
}
