/*
 * Shows the game-over panel. Start moves the panel out of view and finds the selected player.
 * While that player is neither alive nor finished, Update starts Timer, which stops the level
 * music and then brings the panel in. RESET reloads the current scene and EXIT loads scene index
 * 1.
 */
using UnityEngine;
using System.Collections;

public class NGUI_Script_GameOver : MonoBehaviour {

    GameObject player;
    public GameObject panelGameOver;
    float dist;
    int numPlayer;
    void OnClick()
    {
        switch (this.gameObject.name)
        {
            case "RESET":
                Application.LoadLevel(Application.loadedLevel);
                break;
            case "EXIT":
                Application.LoadLevel(1);
                break;
        }
    }
	void Start () {
        dist = 500;
        // Keeps the panel 500 units above its place until Timer moves it.
        panelGameOver.transform.position = new Vector3(panelGameOver.transform.position.x,panelGameOver.transform.position.y + dist,panelGameOver.transform.position.z);
        numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
        player = GameObject.Find("Player_" + numPlayer);
	}
    IEnumerator Timer()
    {
        GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().MusicLevelStop();        
        yield return new WaitForSeconds(1);
        // Uses only PositionPanel's y and keeps the panel's own x and z.
        panelGameOver.transform.position = new Vector3(panelGameOver.transform.position.x, GameObject.Find("PositionPanel").transform.position.y, panelGameOver.transform.position.z);
        dist = 0;       
    }
	void Update () {
        // Starts Timer on every frame while the player is dead and has not finished.
        if (!player.GetComponent<MachineStates>().IsLive() && !player.GetComponent<MachineStates>().IsFinish())
        {
            StartCoroutine(Timer());
        }
    }
}
