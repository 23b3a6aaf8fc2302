using UnityEngine;

public class chamar1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void chamar_load(){

        Application.LoadLevel("Menu");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
