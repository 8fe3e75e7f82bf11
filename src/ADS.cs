/*
 * Shows a Unity Ads video once the service is ready: AdverseitmentInit initializes ads where
 * supported, then starts a coroutine that waits for readiness and calls Show.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class ADS : MonoBehaviour {

	GameObject player;
	int numPlayer;
	bool isIni;

	void Start(){
		numPlayer = GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaSelectPlayer ();
		player = GameObject.Find ("Player_"+numPlayer);
	}

	public void AdverseitmentInit(){
		if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_GAME_ID", false);
			
		}
			StartCouroutineADS ();
	}

	public void StartCouroutineADS(){
		StartCoroutine (ShowAdWhenReady ());
	}

	IEnumerator ShowAdWhenReady() {
		// Yields one frame per check, so the wait never blocks gameplay.
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		
		Advertisement.Show();
	}
		
	void Update(){
	}

}
