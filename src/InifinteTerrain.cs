/*
 * Slides this object down 6 units per frame once the GO button is pressed and until the level
 * finishes, holding still while the player's bomb collision is active.
 */
using UnityEngine;

public class InifinteTerrain : MonoBehaviour {
	
	public GameObject level;
	
	public GameObject player;
	
	private void MoveBackground()
	{
		if(player.GetComponent<MachineStates>().IsCollisionBomb() == false)
	    {
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-6, gameObject.transform.position.z);
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(player.GetComponent<MachineStates>().IsFinish() == false && GameObject.Find("GO").GetComponent<NGUI_Start_Level>().IsGoPulsado() == true)
		{
			MoveBackground();	
		}
	}
}
