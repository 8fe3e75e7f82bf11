/*
 * Each frame, turns every enemy in the list to face the selected player and tints it. Start finds
 * the chosen Player_n object, and FlipPosition compares its local position with each enemy's. When
 * an enemy's facing changes, scene objects named with the enemy's list index (Pincho_i, Chispa_i)
 * are nudged sideways and the Chispa_i_izq/_dere renderers are swapped, so list order must match
 * those name suffixes.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyStop : MonoBehaviour 
{	
	/// <summary>
	/// The position in this list is the i used to build the Pincho_, Chispa_ and Chispa_i_izq/_dere
	/// names in FlipPosition.
	/// </summary>
	public List<GameObject> Enemies = new List<GameObject>();
	
	private int numPlayer;
	private GameObject player;
	
	void Start() 
	{
		numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		// CargaSelectPlayer returns 1 to 4, so this looks up one of Player_1 to Player_4.
		player = GameObject.Find("Player_"+numPlayer);
	}
	
	private void FlipPosition()
	{
		for(int i = 0; i < Enemies.Count; i++)
		{
			// Enemy is left of, or less than 40 units right of, the player, so it is flipped to
			// FlipX true; e.g. with player x 100, enemy x 130 lands here and enemy x 140 falls to
			// the else branch.
			if(player.transform.localPosition.x + 40 > Enemies[i].gameObject.transform.localPosition.x)
			{
				// Only enemies at most 500 units above the player are turned; higher ones keep
				// their facing.
				if(player.transform.localPosition.y + 500 >= Enemies[i].gameObject.transform.localPosition.y)
				{
					// The nudges and tint below run once per turn, on the frame FlipX changes, not
					// every frame.
					if(Enemies[i].gameObject.GetComponent<tk2dSprite>().FlipX == false)
					{
						if(GameObject.Find ("Pincho_"+i) != null)
						{
							GameObject.Find ("Pincho_"+i).transform.localPosition = new Vector3(GameObject.Find ("Pincho_"+i).transform.localPosition.x + 0.2f,GameObject.Find ("Pincho_"+i).transform.localPosition.y, GameObject.Find ("Pincho_"+i).transform.localPosition.z);
						}
						if(GameObject.Find ("Chispa_"+i) != null)
						{
							if(Enemies[i].gameObject.name != "Enemy_Mov")
							{
								GameObject.Find ("Chispa_"+i).transform.localPosition = new Vector3(GameObject.Find ("Chispa_"+i).transform.localPosition.x - 0.6f,GameObject.Find ("Chispa_"+i).transform.localPosition.y, GameObject.Find ("Chispa_"+i).transform.localPosition.z);
							}
						}
					if(Enemies[i].gameObject.name != "Enemy_Mov")
					{
						// The pink tint marks a freshly turned enemy; objects named Enemy_Mov keep
						// their colour and their Chispa is not moved.
						Enemies[i].gameObject.GetComponent<tk2dSprite>().color = new Color(0.97f, 0.55f, 0.55f, 1f);
					}
						Enemies[i].gameObject.GetComponent<tk2dSprite>().FlipX = true;
					}
					
					
					if(GameObject.Find ("Chispa_"+i+"_izq") != null)
					{
						GameObject.Find ("Chispa_"+i+"_izq").gameObject.GetComponent<Renderer>().enabled = true;
						// Expects a matching _dere object whenever the _izq one exists.
						GameObject.Find ("Chispa_"+i+"_dere").gameObject.GetComponent<Renderer>().enabled = false;
					}
				}
				// Enemies more than 30 units below the player turn white, overriding a tint set
				// above in the same frame.
				if(Enemies[i].gameObject.transform.localPosition.y < player.transform.localPosition.y - 30f)
				{					
					Enemies[i].gameObject.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f, 1f);
				}
			}
			else if(player.transform.localPosition.x - 40 < Enemies[i].gameObject.transform.localPosition.x)
			{
				if(player.transform.localPosition.y + 500 >= Enemies[i].gameObject.transform.localPosition.y)
				{
					if(Enemies[i].gameObject.GetComponent<tk2dSprite>().FlipX == true)
					{
						if(GameObject.Find ("Pincho_"+i) != null)
						{
							GameObject.Find ("Pincho_"+i).transform.localPosition = new Vector3(GameObject.Find ("Pincho_"+i).transform.localPosition.x - 0.2f,GameObject.Find ("Pincho_"+i).transform.localPosition.y, GameObject.Find ("Pincho_"+i).transform.localPosition.z);
						}
						if(GameObject.Find ("Chispa_"+i) != null)
						{
							if(Enemies[i].gameObject.name != "Enemy_Mov")
							{
								GameObject.Find ("Chispa_"+i).transform.localPosition = new Vector3(GameObject.Find ("Chispa_"+i).transform.localPosition.x + 0.6f,GameObject.Find ("Chispa_"+i).transform.localPosition.y, GameObject.Find ("Chispa_"+i).transform.localPosition.z);
							}
						}
						if(Enemies[i].gameObject.name != "Enemy_Mov")
						{
							Enemies[i].gameObject.GetComponent<tk2dSprite>().color = new Color(0.97f, 0.55f, 0.55f, 1f);
						}
						Enemies[i].gameObject.GetComponent<tk2dSprite>().FlipX = false;
					}
					
					
					
					if(GameObject.Find ("Chispa_"+i+"_izq") != null)
					{
						GameObject.Find ("Chispa_"+i+"_izq").gameObject.GetComponent<Renderer>().enabled = false;
						GameObject.Find ("Chispa_"+i+"_dere").gameObject.GetComponent<Renderer>().enabled = true;
					}
				}
				if(Enemies[i].gameObject.transform.localPosition.y < player.transform.localPosition.y - 30f)
				{
					Enemies[i].gameObject.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f, 1f);
				}
			}
			
			// While the player is not live, every enemy is whitened each frame after the branches
			// above.
			if(player.GetComponent<MachineStates>().IsLive() == false)
			{
				Enemies[i].gameObject.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f, 1f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		FlipPosition();
	}
}
