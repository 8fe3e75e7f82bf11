using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Test button that initialises Unity Ads in test mode and shows an ad on press.
/// </summary>
public class PRUEBA_ADS : MonoBehaviour {
	void Awake() {
		if (Advertisement.isSupported) {
			// The second argument turns on test mode.
			Advertisement.Initialize ("YOUR_GAME_ID",true);
		} else
		{
			Debug.Log("Platform not supported");
		}
	}
	
	void OnGUI() {
		if (GUI.Button(new Rect(10,10,150,50), Advertisement.IsReady() ? "Show Ad" : "Waiting...")) {
			// Options the Advertisement is shown with, this one logs the result when it finishes
			ShowOptions options = new ShowOptions();
			options.resultCallback = result => {
				Debug.Log(result.ToString());
				};
			// Show is called even while IsReady is false; the label only reflects readiness.
			Advertisement.Show (null,options);
		}
	}
}
