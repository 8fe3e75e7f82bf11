using UnityEngine;

/// <summary>
/// Swaps the menu and credits panels by moving them between Y -0.02 (visible) and 2.5 (off screen).
/// </summary>
public class NguiCredits : MonoBehaviour {
	//GAMEOBJECT
	private GameObject panelCredits;
	private GameObject panelMenu;
	//VARIABLES
	private string button;
	//Colocamos el método OnCllick para incluirlo como un trigger.
	private void OnClick()
	{
		button = this.gameObject.name;
				switch (button) {
				case "CREDITS":
						Debug.Log ("Credits");
						panelCredits.transform.position = new Vector3 (0, -0.02f, 0);
						panelMenu.transform.position = new Vector3 (panelMenu.transform.position.x, 2.5f, panelMenu.transform.position.z);
						break;

		case "BACK_3":
						Debug.Log ("Back_3");
						panelCredits.transform.position = new Vector3 (0, 2.5f, 0);
						panelMenu.transform.position = new Vector3 (panelMenu.transform.position.x, -0.02f, panelMenu.transform.position.z);
						break;
				}
		}

	// Use this for initialization
	void Start () {
		// The credits panel is forced off screen on Start, so every instance of this script resets
		// it.
		panelCredits = GameObject.Find ("Panel_Creditos");
		panelCredits.transform.position = new Vector3 (0, 2.5f, 0);
		panelMenu = GameObject.Find ("Panel_Menu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
