using UnityEngine;
using System.Collections;

/// <summary>
/// Character selection: saves the chosen player, plays its sound, then loads a level after 2
/// seconds.
/// </summary>
public class NguiSelectPlayer : MonoBehaviour {

	//GAMEOBJECT
	private GameObject panelCargando; // Panel de carga que aparece cuando aceptas el personaje y espera 2 segundos y carga la escena
	private GameObject panelSelectPlayer; // Panel de seleccionar personaje
	private GameObject panelMenu; //Panel del menu que se hara visible cuando pulsemos atras

	//Necesario para el tiempo de espera mientras suena el sonido en IEnumerator
	IEnumerator Timer()
	{
		// The wait lets the character sound play before the scene changes.
		yield return new WaitForSeconds (2f);
		GameObject.Find("MUSIC_MENU").GetComponent<Music>().MusicMenu();
		// Scene 2 is loaded when saved progress is below 2 or START was pressed this session;
		// requires the "START" object to carry NguiScript.
		if (GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaDatosLevel () < 2 || GameObject.Find("START").GetComponent<NguiScript>().IsNewGame() ) {
			Application.LoadLevel (2);
		}  
		else if(GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaDatosLevel () < 42){
			// Otherwise the scene after the saved level is loaded, e.g. saved 10 loads 11.
			Application.LoadLevel (GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaDatosLevel () + 1);
		} 
		else
		{
			// Saved progress of 42 or more loads scene 41.
			Application.LoadLevel (41);//PRUEBA
		}
	}


	private void OnClick(){
		switch (this.gameObject.name) {
		case "Player_1":
			// Enabling the UIPanel shows the loading panel hidden in Start.
			panelCargando.GetComponent<UIPanel> ().enabled = true;
			panelSelectPlayer.transform.position = new Vector3 (0, 2.5f, 0);
			//Llamo al script GuardarDatos.
			GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().GuardaPlayer (1);
			GameObject.Find("MUSIC_MENU").GetComponent<Music>().SonidoPersonaje1();
			StartCoroutine (Timer ());
			break;
		case "Player_2":
			panelCargando.GetComponent<UIPanel> ().enabled = true;
			panelSelectPlayer.transform.position = new Vector3 (0, 2.5f, 0);
			GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().GuardaPlayer (2);
			GameObject.Find("MUSIC_MENU").GetComponent<Music>().YehaSound();
			StartCoroutine (Timer ());
			break;
		case "Player_3":
			panelCargando.GetComponent<UIPanel> ().enabled = true;
			panelSelectPlayer.transform.position = new Vector3 (0, 2.5f, 0);
			GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().GuardaPlayer (3);
			GameObject.Find("MUSIC_MENU").GetComponent<Music>().SonidoPersonaje3();
			StartCoroutine (Timer ());
			break;
		case "Player_4":
			panelCargando.GetComponent<UIPanel> ().enabled = true;
			panelSelectPlayer.transform.position = new Vector3 (0, 2.5f, 0);
			GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().GuardaPlayer (4);
			GameObject.Find("MUSIC_MENU").GetComponent<Music>().SonidoPersonaje4();
			StartCoroutine (Timer ());
			break;
		case "BACK_2":
			panelSelectPlayer.transform.position = new Vector3 (0, 2.5f, 0);
			// Restores the menu to the height NguiScript recorded on Start.
			panelMenu.transform.position = new Vector3 (GameObject.Find ("Panel_Menu").transform.position.x, GameObject.Find ("START").GetComponent<NguiScript>().YPosMenuIni(), GameObject.Find ("Panel_Menu").transform.position.z);
			break;
		}
	}
	// Use this for initialization
	void Start () {
		//Desactivar el compnente UIPanel del GameObject seleciconado el GameOBJect.
		panelCargando = GameObject.Find ("Panel_Cargando");
		panelCargando.GetComponent<UIPanel> ().enabled = false;
		panelSelectPlayer = GameObject.Find ("Panel_SelectPlayer");
		panelMenu= GameObject.Find("Panel_Menu");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
