/*
 * Scrolls the object carrying this script, which also needs a Camera, upward while the player is
 * being held, and fits that camera to the screen aspect at start. Start also destroys every
 * Player_n object except the selected one, so other scripts' lookups find a single player.
 * LateUpdate moves only while the player's MachineStates reports the level unfinished, and once
 * the player is not live it starts a shake coroutine every frame.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Move : MonoBehaviour
{
	public GameObject GO;
	
	private float speedMove;
	
	private GameObject player;
	private bool tiembla;
	
	private GameObject progressBar1;
	private GameObject progressBar2;
	
	
	private void MoveEnemies()
	{		
		// Movement needs the GO button pressed and no bomb collision; while touching, y rises by
		// speedMove (12) per call, not scaled by Time.deltaTime, so the scroll rate follows the
		// frame rate.
		if(player.GetComponent<MachineStates>().IsCollisionBomb() == false && GO.GetComponent<NGUI_Start_Level>().IsGoPulsado() == true)
		{	
			if(player.GetComponent<Inputs>().IsTouch() == true) 
			{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + speedMove, gameObject.transform.position.z);
			}
		}
		else
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}
	
	IEnumerator TemblarMuertePlayer()
	{
		// Every coroutine started before the first one finishes its 0.3 s wait still jitters the
		// position by up to 20 in x and 10 in y, so the shake lasts about 0.3 s of frames and then
		// stops for good.
		if(tiembla == false)
	    {
			float randNrX = Random.Range(20f, -20f);
			float randNrY = Random.Range(10f, -10f);
			 transform.position = new Vector3(transform.position.x+randNrX,transform.position.y+randNrY, transform.position.z);
		}
		yield return new WaitForSeconds(0.3f);
        tiembla = true;
	}
	
	// Use this for initialization
	void Start () 
	{
		progressBar1 = GameObject.Find("Progress_Bar");
		progressBar2 = GameObject.Find("Progress_Bar2");
		
		speedMove = 12f;
		
		int num = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		if(num != 1)
		{
			// Destroy takes effect at the end of the frame, so the Find of the selected player
			// below still succeeds.
			Destroy(GameObject.Find("Player_1"));
		}
		if(num != 2)
		{
			Destroy(GameObject.Find("Player_2"));
		}
		if(num != 3)
		{
			Destroy(GameObject.Find("Player_3"));
		}
		if(num != 4)
		{
			Destroy(GameObject.Find("Player_4"));
		}
		
		if(GameObject.Find("Player_"+num) != null)
		{
			player = GameObject.Find("Player_"+num);
		}
		tiembla = false;
		
		
		// Only scenes with a build index above 1 are resized.
		if(Application.loadedLevel > 1)
		{
			// Aspect breakpoints: 16:9 (about 1.78) sets size 456 and leaves position and bars
			// alone; 16:10 (1.6) gives 494 with bars raised 40; 3:2 (1.5) gives 506 with bars
			// raised 80; anything narrower, such as 4:3 (1.33), gives 578, y -917 and bars raised
			// 135.
			if(GetComponent<Camera>().aspect >= 1.7f)
			{
				GetComponent<Camera>().orthographicSize = 456;
			}
			else if(GetComponent<Camera>().aspect >= 1.6f)
			{
				print (GetComponent<Camera>().aspect);
				GetComponent<Camera>().orthographicSize = 494;
				gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,-979,gameObject.transform.localPosition.z);
				progressBar1.gameObject.transform.localPosition = new Vector3(progressBar1.gameObject.transform.localPosition.x,progressBar1.gameObject.transform.localPosition.y+40,progressBar1.gameObject.transform.localPosition.z);
	    		progressBar2.gameObject.transform.localPosition = new Vector3(progressBar2.gameObject.transform.localPosition.x,progressBar2.gameObject.transform.localPosition.y+40,progressBar2.gameObject.transform.localPosition.z);
			}
			else if(GetComponent<Camera>().aspect >= 1.5f)
			{
				print (GetComponent<Camera>().aspect+"___3.2");
				GetComponent<Camera>().orthographicSize = 506;
				gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,-979,gameObject.transform.localPosition.z);
				progressBar1.gameObject.transform.localPosition = new Vector3(progressBar1.gameObject.transform.localPosition.x,progressBar1.gameObject.transform.localPosition.y+80f,progressBar1.gameObject.transform.localPosition.z);
	    		progressBar2.gameObject.transform.localPosition = new Vector3(progressBar2.gameObject.transform.localPosition.x,progressBar2.gameObject.transform.localPosition.y+80f,progressBar2.gameObject.transform.localPosition.z);
			}
			else
			{
				print ("4:3 ___1");
				GetComponent<Camera>().orthographicSize = 578;
				gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,-917,gameObject.transform.localPosition.z);
				progressBar1.gameObject.transform.localPosition = new Vector3(progressBar1.gameObject.transform.localPosition.x,progressBar1.gameObject.transform.localPosition.y+135f,progressBar1.gameObject.transform.localPosition.z);
	    		progressBar2.gameObject.transform.localPosition = new Vector3(progressBar2.gameObject.transform.localPosition.x,progressBar2.gameObject.transform.localPosition.y+135f,progressBar2.gameObject.transform.localPosition.z);
			}
		}
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{	
		if(player.GetComponent<MachineStates>().IsFinish() == false)
		{
			MoveEnemies();
		}
		if(player.GetComponent<MachineStates>().IsLive() == false)
		{	
			StartCoroutine(TemblarMuertePlayer());	
		}
	}
}
