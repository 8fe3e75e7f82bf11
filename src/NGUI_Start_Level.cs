using UnityEngine;

/// <summary>
/// Start/Go handler for a level: hides the ready panel by shifting it up 1000 units and exposes
/// IsGoPulsado for the countdown script to poll.
/// </summary>
public class NGUI_Start_Level : MonoBehaviour {
	private bool isGopulsado;
	//GAMEOBJECT
	public GameObject panelReady; // Panel de Start.
	public GameObject Touch_1;
	public GameObject Touch_2;


	private void OnClick()
	{
		switch (this.gameObject.name) {
		case "GO":
			// Stays true for the rest of the scene; nothing in this class resets it after Start.
			isGopulsado = true;//Indicamos a la cuenta con el método IsGoPulsado();
			panelReady.transform.position = new Vector3 (panelReady.transform.position.x,panelReady.transform.position.y+1000,panelReady.transform.position.z);
			GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().PanelLevelPass ();
			// Touch objects stay inactive until Go is pressed, so no input reaches them before the
			// countdown.
			Touch_1.gameObject.SetActive (true);
			Touch_2.gameObject.SetActive (true);
			break;
		}
	}
	//Colocamos el panel del start
	public void ChangePanelPosition()
	{
		// Only the Y of the marker object "PositionPanel" is taken; X and Z of the panel are kept.
		panelReady.transform.position = new Vector3 (panelReady.transform.position.x, GameObject.Find ("PositionPanel").gameObject.transform.position.y,panelReady.transform.position.z);
	}


	// Use this for initialization
	void Start () {
		//Comprobamos si estamos en el tutorial y si el tutorial se ha acabado o no.
		//Indicamos que no se ha pulsado Go
		isGopulsado = false;
		//Comprobamos el tutorial si es la primera partida.
		if(Application.loadedLevel < 3 && GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos>().CargaTutorial() !=1)
		{
			// Scenes below index 3 whose saved tutorial flag is not 1 start with the ready panel
			// pushed off screen, so the tutorial shows first and calls ChangePanelPosition to
			// bring it back.
			panelReady.transform.position = new Vector3(panelReady.transform.position.x, panelReady.transform.position.y +1000 ,panelReady.transform.position.z);
		}

		Touch_1.gameObject.SetActive (false);
		Touch_2.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}
	//Enviamos la variable booleana al script Nivel_Cuenta_Atras
	public bool IsGoPulsado()
	{
		return isGopulsado;
	}
}
