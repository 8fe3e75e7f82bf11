/*
 * Pause-menu button: a click on an object named EXIT loads scene index 1, and other names do
 * nothing.
 */
using UnityEngine;

public class NGUI_PauseLevel : MonoBehaviour {
   
    void OnClick()
    {
        switch (this.gameObject.name)
        {            
            case "EXIT":
                Debug.Log("EXIT");
                Application.LoadLevel(1);
                break;            
        }
    }
	void Start () {	
	}
	void Update () {	
	}
}
