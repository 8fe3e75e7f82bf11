using UnityEngine;

/// <summary>
/// Level-complete panel: kept off screen until the selected player reports IsFinish, then shown
/// with the congratulations panel.
/// </summary>
public class PanelLevelPass : MonoBehaviour {
	
	public GameObject levelCongrats;
	//VARIABELS
	private bool panelPosition; //Nos informa si el panel esta levantado o no.
	private int numPlayer;

	
	// Use this for initialization
	void Start () {
		//Aseguramos la posición del levelpass.
		transform.position = new Vector3(transform.position.x, transform.position.y + 1200,transform.position.z);
		// Both panels start 1200 units up, so they are hidden when the level loads.
		levelCongrats.transform.position = new Vector3(levelCongrats.transform.position.x, levelCongrats.transform.position.y + 1200,levelCongrats.transform.position.z);
		//Comprobamos el estado inicial del panel.
		panelPosition = false;
		// Used to find "Player_N" each frame; a value with no matching object makes Update throw.
		numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos> ().CargaSelectPlayer ();

		//RESOLUCIONES LOS BOTONES
		if(GameObject.Find("Main Camera").GetComponent<Camera>().aspect >= 1.7f)
		{
			Debug.Log ("1.7ff");
			// Z is taken from "OPCION_1", not from OPCIONES itself.
			GameObject.Find ("OPCIONES").gameObject.transform.localScale = new Vector3 (GameObject.Find("OPCIONES").gameObject.transform.localScale.x / 1.11f, GameObject.Find ("OPCIONES").gameObject.transform.localScale.y / 1.05f, GameObject.Find ("OPCION_1").gameObject.transform.localScale.z);
			
			// The congrats options copy the resized options so both panels match.
			GameObject.Find ("OPCIONES_CONGRATS").transform.localScale = GameObject.Find ("OPCIONES").gameObject.transform.localScale;


		}else if(GameObject.Find("Main Camera").GetComponent<Camera>().aspect >= 1.6f)
		{
			Debug.Log (GameObject.Find ("Main Camera").GetComponent<Camera> ().aspect);
			GameObject.Find ("OPCIONES").gameObject.transform.localScale = new Vector3 (GameObject.Find("OPCIONES").gameObject.transform.localScale.x / 1.11f, GameObject.Find ("OPCIONES").gameObject.transform.localScale.y / 1.05f, GameObject.Find ("OPCION_1").gameObject.transform.localScale.z);
			GameObject.Find ("OPCIONES_CONGRATS").transform.localScale = GameObject.Find ("OPCIONES").gameObject.transform.localScale;

		}else if(GameObject.Find("Main Camera").GetComponent<Camera>().aspect >= 1.5f)
		{
			Debug.Log ("3_2");
			GameObject.Find ("OPCIONES").gameObject.transform.localScale = new Vector3 (GameObject.Find("OPCIONES").gameObject.transform.localScale.x / 1.25f, GameObject.Find ("OPCIONES").gameObject.transform.localScale.y / 1.05f, GameObject.Find ("OPCION_1").gameObject.transform.localScale.z);
			GameObject.Find ("OPCIONES_CONGRATS").transform.localScale = GameObject.Find ("OPCIONES").gameObject.transform.localScale;
		}else
		{
			Debug.Log ("4:3");
			GameObject.Find ("OPCIONES").gameObject.transform.localScale = new Vector3 (GameObject.Find("OPCIONES").gameObject.transform.localScale.x / 1.36f, GameObject.Find ("OPCIONES").gameObject.transform.localScale.y / 1.1f, GameObject.Find ("OPCION_1").gameObject.transform.localScale.z);
			GameObject.Find ("OPCIONES_CONGRATS").transform.localScale = GameObject.Find ("OPCIONES").gameObject.transform.localScale;
			// On narrow 4:3 screens the options are also moved to local X 3.0 and the congrats
			// copy follows.
			GameObject.Find ("OPCIONES").gameObject.transform.localPosition = new Vector3 (3.0f, GameObject.Find ("OPCIONES").gameObject.transform.localPosition.y, GameObject.Find ("OPCIONES").gameObject.transform.localPosition.z);
			GameObject.Find ("OPCIONES_CONGRATS").transform.localPosition = GameObject.Find ("OPCIONES").gameObject.transform.localPosition;
			
		}
	}

	//Método para saber la posición del panel y devolvemos el valor de la variabel.
	public bool IsPanelPosition()
	{
		return panelPosition;
	}
	//Método que colocan el Panel en la posción correspondiente.
	public void PanelChange()
	{
		// Runs only once: panelPosition is set true afterwards, which also stops Update
		// repositioning the panel.
		if(!panelPosition)
		{
			//Cambiamos la posición del panel.
			transform.position = new Vector3(transform.position.x, transform.position.y + 22200,transform.position.z);
			// The congrats panel takes the level-pass panel's X and Z after it has been moved
			// 22200 up, with Y from "PositionPanel".
			levelCongrats.transform.position = new Vector3(transform.position.x, GameObject.Find("PositionPanel").transform.position.y,transform.position.z);
			GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().CuentaAtrasLevelPassStop();
			GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().MusicLevelStop();
			GameObject.Find("Particulas_Level_Pass").GetComponent<ParticleSystem>().Stop ();
		}
		//Cambiamos la variable ya que la posicion es distinta.
		panelPosition = true;
	}


	// Update is called once per frame
	void Update () {
		//Comprobamos el booleanIsFinish del player
		if(GameObject.Find("Player_"+numPlayer).GetComponent<MachineStates>().IsFinish() && !panelPosition)
		{
			// Cambiamos la posición del panel a PositionPanel
			transform.position = new Vector3(transform.position.x, GameObject.Find("PositionPanel").transform.position.y, transform.position.z);
			// Called every frame while finished and before PanelChange, so this runs repeatedly.
			GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().PanelLevelPass();
		}
	}
}
