/*
 * Runs a two-page tutorial overlay, and the same script sits on each button, branching on the
 * GameObject's name. Start shows the mesh of the saved character's tutorial figure and parks page
 * two 5000 units up. It also disables this button's collider for four seconds and shrinks both
 * pages on narrower screens. CONTINUE_TUTO_1 swaps page two in for page one. CONTINUE_TUTO_2
 * restores the start panel, sets the flag read by isContinueTuto2, hides the figure and saves
 * tutorial state 1.
 */
using UnityEngine;
using System.Collections;

public class NGUI_Tutorials : MonoBehaviour {
	//GAMEOBJECT
	public GameObject panelTuto1;
	/// <summary>
	/// Must carry NGUI_Start_Level; its ChangePanelPosition brings the ready panel back when the
	/// tutorial ends.
	/// </summary>
	public GameObject GO;
	public GameObject panelTuto2;

	//VARIABLES
	private int personaje;
	/// <summary>
	/// Set true only by a CONTINUE_TUTO_2 click; Start resets it to false.
	/// </summary>
	private bool continueTuto2;

	//Control del BOTON
	private void OnClick()
	{
		switch (this.gameObject.name) {
		case "CONTINUE_TUTO_1":
			// Page two takes page one's current local y before page one moves, so this order
			// matters: reversed, page two would land 5000 units up.
			panelTuto2.gameObject.transform.localPosition = new Vector3 (panelTuto2.gameObject.transform.localPosition.x, panelTuto1.gameObject.transform.localPosition.y, panelTuto2.gameObject.transform.localPosition.z);
			panelTuto1.gameObject.transform.localPosition = new Vector3 (panelTuto1.gameObject.transform.localPosition.x, panelTuto1.gameObject.transform.localPosition.y + 5000, panelTuto1.gameObject.transform.localPosition.z);
			break;

		case "CONTINUE_TUTO_2": //BOTON CONTINUE



			GO.GetComponent<NGUI_Start_Level>().ChangePanelPosition();
			//Indicamos en la variable.
			continueTuto2 =true;
			//Movemos el Panel.
			panelTuto2.gameObject.transform.position = panelTuto1.gameObject.transform.position;
			// The name comes from the saved character, e.g. 3 gives Player_TUTO_3.
			GameObject.Find("Player_TUTO_"+personaje).SetActive(false);

			// NGUI_Start_Level.Start lifts the ready panel in scenes below index 3 while this
			// saved value is not 1.
			GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().Tutorial (1);
			break;
		}
	}
	IEnumerator TimeBotonContinue()
	{
		yield return new WaitForSeconds (4f);
		// Start disabled the collider, so clicks on this button do nothing for the first four
		// seconds.
		GetComponent<Collider>().enabled=true;
	}
		
	// Use this for initialization
	void Start () {
        //GAMEOBJECTs
        personaje = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		// A saved value outside 1 to 4 leaves every figure's mesh hidden.
		if(personaje ==  1) GameObject.Find("Player_TUTO_1").GetComponent<MeshRenderer>().enabled = true;
		else if(personaje == 2)GameObject.Find("Player_TUTO_2").GetComponent<MeshRenderer>().enabled = true;
		else if(personaje == 3)GameObject.Find("Player_TUTO_3").GetComponent<MeshRenderer>().enabled = true;
		else if(personaje == 4)GameObject.Find("Player_TUTO_4").GetComponent<MeshRenderer>().enabled = true;

		//COLOCAMOS EL PANEL EN LA CORRESPONDELA.
		panelTuto2.gameObject.transform.localPosition = new Vector3 (panelTuto2.gameObject.transform.localPosition.x, panelTuto2.gameObject.transform.localPosition.y + 5000, panelTuto2.gameObject.transform.localPosition.z);
		//Desactivamos el boton del Collider
		GetComponent<Collider> ().enabled = false;
		StartCoroutine (TimeBotonContinue ());
		//Inicializamos variable.
		continueTuto2 = false;

		//RESOLUCIONES

		//RESOLUCIONES
		if(GameObject.Find("Camera_Game_Over").GetComponent<Camera>().aspect >=1.7f)
		{

		}
		else if(GameObject.Find("Camera_Game_Over").GetComponent<Camera>().aspect >=1.5f && GameObject.Find("Camera_Game_Over").GetComponent<Camera>().aspect <1.7f)
		{
			// Aspect from 1.5 up to 1.7 (3:2 is 1.5) divides x and y scale by 1.1; 1.7 and above
			// keeps the scale; z is left unchanged.
			panelTuto1.gameObject.transform.localScale = new Vector3 (panelTuto1.gameObject.transform.localScale.x/1.1f, panelTuto1.gameObject.transform.localScale.y/1.1f, panelTuto1.gameObject.transform.localScale.z);
			panelTuto2.gameObject.transform.localScale = new Vector3 (panelTuto2.gameObject.transform.localScale.x/1.1f, panelTuto2.gameObject.transform.localScale.y/1.1f, panelTuto2.gameObject.transform.localScale.z);
		}
		else
		{
			// Below 1.5, e.g. 4:3 at about 1.33, the divisor is 1.15.
			panelTuto1.gameObject.transform.localScale = new Vector3 (panelTuto1.gameObject.transform.localScale.x/1.15f, panelTuto1.gameObject.transform.localScale.y/1.15f, panelTuto1.gameObject.transform.localScale.z);
			panelTuto2.gameObject.transform.localScale = new Vector3 (panelTuto2.gameObject.transform.localScale.x/1.15f, panelTuto2.gameObject.transform.localScale.y/1.15f, panelTuto2.gameObject.transform.localScale.z);
 		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//MÉTODO PARA NANVIAR LA VARIABLE AL SCRIPT DE Touch_Controller.CS
	public bool isContinueTuto2()
	{
		return continueTuto2;
	}
}
