/*
 * Two seconds after this scene's script starts, it asks for the gameplay scene.
 */
using UnityEngine;
using System.Collections;

public class carregar1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(carregar());
	}

	IEnumerator carregar(){
		yield return new WaitForSeconds(2);
		Application.LoadLevel("gameplay");
	}
}
