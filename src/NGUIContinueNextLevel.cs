/*
 * Handles the level-complete panel buttons. CONTINUE and CONTINUE_OPTION both clear the music loop
 * flag and load the next scene index, and EXIT returns to scene index 1.
 */
using UnityEngine;

public class NGUIContinueNextLevel : MonoBehaviour {

	void OnClick()
    {
        switch (this.gameObject.name)
        {
            case "CONTINUE":
                Debug.Log(Application.loadedLevel+1);
                GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().repeatCartoonCantando = false;
                // Leaving scene index 2 this way calls Tutorial(0) before scene 3 loads.
                if(Application.loadedLevel == 2){
                    GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().Tutorial(0);
                }
                Application.LoadLevel(Application.loadedLevel + 1);
                break;
            case "CONTINUE_OPTION":
                Debug.Log(Application.loadedLevel+1);
                GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().repeatCartoonCantando = false;
                if(Application.loadedLevel == 2){
                    GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().Tutorial(0);
                }
                Application.LoadLevel(Application.loadedLevel + 1);
                break;
            case "EXIT":
                Debug.Log("Exit");
                // EXIT leaves repeatCartoonCantando unchanged and goes straight to scene index 1.
                Application.LoadLevel(1);
                break;
        }
    }
	void Start () {
	
	}
	void Update () {
	
	}
}
