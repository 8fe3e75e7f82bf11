/*
 * Both buttons open the parental gate the same way. Each passes its own GameObject name to
 * PanelActive, which the gate returns through TypeButton. Each also lifts Panel_Menu to y 2.5, out
 * of view.
 */
using UnityEngine;

public class RemoveADS : MonoBehaviour {

	private void OnClick()
	{
				switch (this.gameObject.name) {
				case "NOT_ADS":
						GameObject.Find ("Panel_ParentalGate").GetComponent<ParentalGate> ().PanelActive (this.gameObject.name);
						GameObject.Find ("Panel_Menu").transform.position = new Vector3 (GameObject.Find ("Panel_Menu").transform.position.x, 2.5f, GameObject.Find ("Panel_Menu").transform.position.z);
			
						break;
					
				case "RESTORE_PURCHASE":
						GameObject.Find ("Panel_ParentalGate").GetComponent<ParentalGate> ().PanelActive (this.gameObject.name);
						GameObject.Find ("Panel_Menu").transform.position = new Vector3 (GameObject.Find ("Panel_Menu").transform.position.x, 2.5f, GameObject.Find ("Panel_Menu").transform.position.z);
						break;
				}
		}


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
