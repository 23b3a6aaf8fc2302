using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes, built anew each time one loads, as the engine would load them: each script on an
/// object named after it, and each of its public fields of an engine type filled with an object named
/// after the field.
/// </summary>
public static class Cenas
{
	public static readonly Dictionary<string, Action> montagens = new Dictionary<string, Action> {
		{ "title", () => Script<chamar1> () },
		{ "Menu", () => Preencher (Script<ger_loja> (), true) },
		{ "load1", () => Script<carregar1> () },
		{ "gameplay", Gameplay },
		{ "gameover", () => Preencher (Script<ger_over> (), true) },
		{ "gameover2", () => Preencher (Script<ger_over> (), true) },
	};

	// What the scripts only switch on as a cue starts hidden.
	static readonly HashSet<string> escondidos = new HashSet<string> {
		"cont1", "cont2", "cont3", "go", "n1", "n2", "n3", "magic", "apcombo",
		"spotazul", "spotvermelho", "spotverde", "spotamarelo",
		"brilhogeral", "bri1", "bri2", "bri3", "bri4", "bri1a", "bri2a", "bri3a", "bri4a", "efeito",
	};

	// Each lane: its note, the note's mover, its button, the button's effect, its spawn point and where it stands.
	static readonly (string nota, Type mover, Type botao, string efeito, string origem, float x)[] pistas = {
		("verde", typeof (GreenLaneMover), typeof (butverde), "bri1", "ref_verd", 150),
		("vermelho", typeof (RedLaneMover), typeof (butvermelho), "bri2", "ref_verm", 300),
		("azul", typeof (BlueLaneMover), typeof (butazul), "bri3", "ref_azul", 450),
		("amarelo", typeof (YellowLaneMover), typeof (butamarelo), "bri4", "ref_amar", 600),
		("laranja", typeof (OrangeLaneMover), typeof (butlaranja), null, null, 750),
		("rosa", typeof (PinkLaneMover), typeof (butrosa), null, null, 900),
	};

	public const float alturaBotoes = 100;
	// At the starting speed a note falls 700 a second: about a second and a half to its button.
	public const float alturaOrigem = 1150;

	static T Script<T> () where T : MonoBehaviour {
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	static void Preencher (MonoBehaviour script, bool vivo) {
		foreach (FieldInfo campo in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			Type tipo = campo.FieldType;
			if (campo.GetValue (script) != null || (tipo != typeof (GameObject) && !typeof (Component).IsAssignableFrom (tipo)))
				continue;
			GameObject objeto = vivo ? new GameObject (campo.Name) : Engine.Asset (campo.Name);
			objeto.SetActive (!escondidos.Contains (campo.Name));
			campo.SetValue (script, tipo == typeof (GameObject) ? objeto : objeto.AddComponent (tipo));
		}
	}

	static void Caixa (GameObject objeto, float x, float y, float largura, float altura) {
		objeto.transform.position = new Vector3 (x, y, 0);
		Collider2D caixa = objeto.AddComponent<Collider2D> ();
		caixa.width = largura;
		caixa.height = altura;
	}

	static void Gameplay () {
		gerenciador_dance gerenciador = Script<gerenciador_dance> ();
		foreach (var pista in pistas) {
			// The note prefab: not live, only its clones run.
			GameObject nota = Engine.Asset (pista.nota);
			nota.tag = pista.nota;
			Caixa (nota, pista.x, alturaOrigem, 80, 80);
			MonoBehaviour mover = (MonoBehaviour)nota.AddComponent (pista.mover);
			pista.mover.GetField ("passe").SetValue (mover, nota);
			Preencher (mover, false);
			typeof (gerenciador_dance).GetField (pista.nota).SetValue (gerenciador, nota);
		}
		Preencher (gerenciador, true);
		foreach (var pista in pistas) {
			GameObject botao = new GameObject (pista.botao.Name) { tag = "b" + pista.nota };
			Caixa (botao, pista.x, alturaBotoes, 100, 100);
			MonoBehaviour script = (MonoBehaviour)botao.AddComponent (pista.botao);
			if (pista.efeito != null)
				pista.botao.GetField ("efeito").SetValue (script, typeof (gerenciador_dance).GetField (pista.efeito).GetValue (gerenciador));
			if (pista.origem != null)
				((GameObject)typeof (gerenciador_dance).GetField (pista.origem).GetValue (gerenciador)).transform.position = new Vector3 (pista.x, alturaOrigem, 0);
			Preencher (script, true);
		}
		Caixa (new GameObject ("passou") { tag = "passou" }, 525, -100, 1000, 50);
	}
}
