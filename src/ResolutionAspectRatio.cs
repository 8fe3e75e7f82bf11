/*
 * Shrinks menu panels once at startup to suit the screen shape, read from the Camera on this
 * GameObject. Start clears isScale and calls AspectRation, which picks one band: aspect at least
 * 1.7, at least 1.5, or below. Select-level and animation-menu panels change only in scene index
 * 1, and credits only in scenes 1 or 42.
 */
using UnityEngine;

public class ResolutionAspectRatio : MonoBehaviour
{
	/// <summary>
	/// Set once the select-level panels are shrunk; the lower bands test it.
	/// </summary>
	private bool isScale;
	public GameObject panel_SelectLevel;
	public GameObject panel_SelectLevel2;
	public GameObject AnimationMenu;
	public GameObject panel_Credits;
	
		// Use this for initialization
		void Start ()
		{
				// Cleared first so the !isScale tests below pass on this call.
				isScale = false;
				AspectRation ();
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
	
		void AspectRation ()
		{
				// Aspect is width over height; 16:9 gives about 1.78 and lands here.
				if (gameObject.GetComponent<Camera>().aspect >= 1.7) {
						Debug.Log ("1.7");
						if (Application.loadedLevel == 1) {
								Debug.Log ("ENTRA");
								// Dividing x and y keeps the panel's proportions; z is left as is.
								panel_SelectLevel.transform.localScale = new Vector3 (panel_SelectLevel.transform.localScale.x / 1.05f, panel_SelectLevel.transform.localScale.y / 1.05f, panel_SelectLevel.transform.localScale.z);
								panel_SelectLevel2.transform.localScale = new Vector3 (panel_SelectLevel2.transform.localScale.x / 1.05f, panel_SelectLevel2.transform.localScale.y / 1.05f, panel_SelectLevel2.transform.localScale.z);
								// Subtracts a fixed amount rather than dividing, so 1.0 becomes
								// 0.9.
								AnimationMenu.transform.localScale = new Vector3 (AnimationMenu.transform.localScale.x - 0.1f, AnimationMenu.transform.localScale.y - 0.1f, AnimationMenu.transform.localScale.z);
								isScale = true;
						}
					
				
				} else if (gameObject.GetComponent<Camera>().aspect >= 1.5 && !isScale) {
						Debug.Log ("3:2");
						if (Application.loadedLevel == 1) {
								panel_SelectLevel.transform.localScale = new Vector3 (panel_SelectLevel.transform.localScale.x / 1.2f, panel_SelectLevel.transform.localScale.y / 1.2f, panel_SelectLevel.transform.localScale.z);
								panel_SelectLevel2.transform.localScale = new Vector3 (panel_SelectLevel2.transform.localScale.x / 1.2f, panel_SelectLevel2.transform.localScale.y / 1.2f, panel_SelectLevel2.transform.localScale.z);
								AnimationMenu.transform.localScale = new Vector3 (AnimationMenu.transform.localScale.x - 0.1f, AnimationMenu.transform.localScale.y - 0.1f, AnimationMenu.transform.localScale.z);
								isScale = true;
						}

						if (Application.loadedLevel == 1 || Application.loadedLevel == 42) {
								// Only x is divided, so 1.0 becomes about 0.833.
								panel_Credits.transform.localScale = new Vector3 (panel_Credits.transform.localScale.x / 1.2f, panel_Credits.transform.localScale.y, panel_Credits.transform.localScale.z);
						}
				} else {
						// Anything below 1.5, such as 4:3 at about 1.33, lands here.
						if (!isScale) {
								Debug.Log ("4:3");
								if (Application.loadedLevel == 1) {
										panel_SelectLevel.transform.localScale = new Vector3 (panel_SelectLevel.transform.localScale.x / 1.35f, panel_SelectLevel.transform.localScale.y / 1.35f, panel_SelectLevel.transform.localScale.z);
										panel_SelectLevel2.transform.localScale = new Vector3 (panel_SelectLevel2.transform.localScale.x / 1.35f, panel_SelectLevel2.transform.localScale.y / 1.35f, panel_SelectLevel2.transform.localScale.z);
										AnimationMenu.transform.localScale = new Vector3 (AnimationMenu.transform.localScale.x - 0.15f, AnimationMenu.transform.localScale.y - 0.15f, AnimationMenu.transform.localScale.z);
										isScale = true;
								}
								if (Application.loadedLevel == 1 || Application.loadedLevel == 42) {
										// Only x is divided, so 1.0 becomes about 0.763.
										panel_Credits.transform.localScale = new Vector3 (panel_Credits.transform.localScale.x / 1.31f, panel_Credits.transform.localScale.y, panel_Credits.transform.localScale.z);
								}
						}
				}
		}
}
