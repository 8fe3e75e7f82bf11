using UnityEngine;

/// <summary>
/// Main menu buttons plus the drifting clouds behind the level-select screen.
/// </summary>
public class NguiScript : MonoBehaviour {

	//GAMEOBJECT
	private GameObject panelMenu;
	/// <summary>
	/// Captured in Start, so BACK returns the menu to its scene height rather than a fixed value.
	/// </summary>
	private float yPanelMenu;
	private GameObject panel_SelectLevel;
	private GameObject panel_SelectLevel_2;
	//VARIABLES
	private string button;
	private GameObject panelSelectPlayer;
	//VARIABLES PARA MOVIMIENTO NUBES
	private GameObject sky;
	private GameObject sky2;
	private GameObject sky3;
	private Vector3 skypos;
	private Vector3 skypos2;
	private Vector3 skypos3;

	//VARIABLES GENERALES
	private bool isScale;
	private bool IsnewGame;


	private void OnClick()
	{
				button = this.gameObject.name;
				switch (button) {
				case "START":
						panelMenu.transform.position = new Vector3 (panelMenu.transform.position.x, 2.5f, panelMenu.transform.position.z);
						// Read by NguiSelectPlayer to force loading scene 2 regardless of saved
						// progress.
						IsnewGame = true;
						panelSelectPlayer.transform.position = new Vector3 (0, 0, 0);
						//AVISAMOS QUE ES EL INICIO DEL JUEGO
						GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().Tutorial (0);
						break;

				case "CONTINUE":
						panelSelectPlayer.transform.position = new Vector3 (0, 0, 0);
						panelMenu.transform.position = new Vector3 (panelMenu.transform.position.x, 2.5f, panelMenu.transform.position.z);
						break;

				case "SELECT LEVEL":
						panelMenu.transform.position = new Vector3 (panelMenu.transform.position.x, 2.5f, panelMenu.transform.position.z);
						//Colocamos el menú de seleccionar level.
						panel_SelectLevel.transform.position = new Vector3 (0, -0.02f, 0);
						break;

				case "BACK":
						panel_SelectLevel.transform.position = new Vector3 (0, 2.5f, 0);
						panelMenu.transform.position = new Vector3 (panelMenu.transform.position.x, yPanelMenu, panelMenu.transform.position.z);
						break;

		case "NEXT":
			//Colocamos el segundo panel select menú
			panel_SelectLevel_2.gameObject.transform.position = panel_SelectLevel.gameObject.transform.position;
			//EL panel actual se sube

			panel_SelectLevel.gameObject.transform.position = new Vector3(0,2.5f,0);
			break;

		case "BACK_SelectLevel_2":
			//Colocamos el PANEL ACTUAL.
			panel_SelectLevel.transform.position = panel_SelectLevel_2.gameObject.transform.position;
			//Echamos el panel 2
			panel_SelectLevel_2.gameObject.transform.position = new Vector3(0,2.5f,0);
			break;
				}
	}

	// Use this for initialization
	void Start () {
		//Cogemos los outframe.
		panelMenu = GameObject.Find ("Panel_Menu");
		//SELECCIONAR NIVEL
		panel_SelectLevel = GameObject.Find ("Panel_Menu_SelectLevel");
		//Colocamos el panel.
		panel_SelectLevel.transform.position = new Vector3 (0,2.5f,0);
		panel_SelectLevel_2 = GameObject.Find ("Panel_Menu_SelectLevel_2");
		//Cogemos el panel SELECT de personaje.
		panelSelectPlayer = GameObject.Find ("Panel_SelectPlayer");
		panelSelectPlayer.transform.position = new Vector3 (0, 2.5f, 0);
		//Cogemos nubes para movimiento.
		//NIVEL 1.
		sky = GameObject.Find("Cielo_Mov_1");
		skypos = sky.transform.position;
		//NIVEL 2.
		sky2 = GameObject.Find("Cielo_Mov_2");
		skypos2 = sky2.transform.position;
		//NIVEL 3.
		sky3 = GameObject.Find("Cielo_Mov_3");
		skypos3 = sky3.transform.position;

		//VARIABLE ACTIVACIÓN DE NIVELES PARA CONTROLAR EL BOTON SELECCIONAR.
		IsnewGame = false;
		//Obtenemos la posicion del panelmenú
		yPanelMenu = panelMenu.transform.position.y;
		//VARIABLES GENERALES INCIALIZAMOS.

		isScale = false;
	}
	
	// Update is called once per frame
	void Update () {
		//SE GESTIONA EL MOVIMIENTO DE LAS NUBES DEL MENÚ.
		//Mov Cloud
		//NIVEL 1
		if(Application.loadedLevel == 1)
		{
		// Lerp with t = deltaTime/1050 moves only a tiny fraction of the 0.3 offset each frame,
		// e.g. at 60 fps about 0.3/63000 units per frame, giving a slow drift.
		sky.transform.position = Vector3.Lerp(sky.transform.position, new Vector3 (sky.transform.position.x - 0.3f, sky.transform.position.y, sky.transform.position.z), Time.deltaTime/1050);
		if(sky.transform.localPosition.x <= GameObject.Find("Pos_X_Cielo").transform.localPosition.x)
		{
			// When the cloud passes the "Pos_X_Cielo" marker it jumps back to 3.2 right of its
			// start position.
			sky.transform.position = new Vector3 (skypos.x+3.2f, skypos.y, skypos.z);
		}
		sky2.transform.position = Vector3.Lerp(sky2.transform.position, new Vector3 (sky2.transform.position.x - 3.5f, sky2.transform.position.y, sky2.transform.position.z), Time.deltaTime/650);
		if(sky2.transform.position.x <=- 2.7f)
		{
			// Random.Range with reversed bounds still returns a value between -0.5 and 0.5, used
			// as the new Y.
			float aleatorio = Random.Range(0.5f,-0.5f);
			sky2.transform.position = new Vector3 (skypos2.x+3.2f, aleatorio, skypos2.z);
		}
		sky3.transform.position = Vector3.Lerp(sky3.transform.position, new Vector3 (sky3.transform.position.x -7.0f, sky3.transform.position.y, sky3.transform.position.z), Time.deltaTime/450);
		// Compared against world X, while the first cloud compares local X.
		if(sky3.transform.position.x <= 7.216452)
		{
			// Bounds are the start Y and -0.17 in either order; the result lies between them.
			float aleat = Random.Range(skypos3.y,-0.17f);
			sky3.transform.position = new Vector3 (skypos3.x+3.2f, aleat, skypos3.z);
		}
		}
	}

	public float YPosMenuIni(){
		return yPanelMenu;
	}

	//BOOLEAN PARA OBTENER LA INCIALIZACIÓN DEL JUEGO
	public bool IsNewGame()
	{
		return IsnewGame;
	}
}
