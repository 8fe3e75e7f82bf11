/*
 * Drives the selected player's tk2d sprite clips and the Estrellitas star particles. Start reads
 * the player number from GuardarDatos and caches that player's animator, so the public Player_*
 * methods, called from elsewhere, rely on Start having run. Each clip name is built as "Player_" +
 * number + suffix.
 */
using UnityEngine;

public class Animations : MonoBehaviour {

	tk2dSpriteAnimator spriteanimator;
	GameObject particle;
	int numPlayer;
	bool rotation = false;

	public void Player_Comida_Sana(){
		if (GameObject.Find ("Player_" + numPlayer) != null) {
			spriteanimator.Play ("Player_" + numPlayer + "_ComidaSana");
		}
	
	}

	public void Player_Comida_Basura(){
		if (GameObject.Find ("Player_" + numPlayer) != null) {
			spriteanimator.Play ("Player_" + numPlayer + "_ComidaBasura");
		}
		}

	public void Player_Die(){
		if (GameObject.Find ("Player_" + numPlayer) != null) {
			spriteanimator.Play ("Player_" + numPlayer + "_Die");
		}

	}

	/// <summary>
	/// Stops the stars, then plays Touch only when no food clip is running, so a hit never cuts off
	/// an eating animation.
	/// </summary>
	public void Player_Damage_Play(){
		particle.GetComponent<ParticleSystem>().Stop ();
		if (GameObject.Find ("Player_" + numPlayer) != null) {
			if (!spriteanimator.IsPlaying ("Player_" + numPlayer + "_ComidaSana")) {
				if (!spriteanimator.IsPlaying ("Player_" + numPlayer + "_ComidaBasura")) {
					spriteanimator.Play ("Player_" + numPlayer + "_Touch");
				}
			}
		}
	}

	public void Player_Damage_Stop(){
		if (GetComponent<MachineStates>().IsLive()) {
			particle.GetComponent<ParticleSystem>().Play();
		}
		// Setting frame 0 before Stop leaves the sprite resting on its first frame.
		spriteanimator.SetFrame (0);
		spriteanimator.Stop ();
	}

	void Start () {
		particle = GameObject.Find ("Estrellitas");
		numPlayer = GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaSelectPlayer ();
		spriteanimator = GameObject.Find ("Player_" + numPlayer).GetComponent<tk2dSpriteAnimator> ();
		rotation = false;
	}


	/// <summary>
	/// Rocks player 4 by lerping toward one degree more or less each frame, reversing when the
	/// rotation quaternion's z passes ±0.05, about ±5.7 degrees.
	/// </summary>
	void Player_4Rotate(){
		Vector3 angles_ =spriteanimator.transform.rotation.eulerAngles;
		if (rotation) {
			angles_.z +=1;
			Quaternion target_ = Quaternion.Euler(angles_);
			spriteanimator.transform.rotation = Quaternion.Lerp (spriteanimator.transform.rotation, target_, Time.deltaTime * 15f);
		}
		if (spriteanimator.transform.rotation.z > 0.05f) {
			rotation=false;
		}
		if (spriteanimator.transform.rotation.z > -0.05f && !rotation) {
			angles_.z -=1;
			Quaternion target_ = Quaternion.Euler(angles_);
			spriteanimator.transform.rotation = Quaternion.Lerp (spriteanimator.transform.rotation, target_, Time.deltaTime * 15f);
		}
		if (spriteanimator.transform.rotation.z <= -0.05f) {
			rotation=true;
		}
	}


	void Update () {
		if (GameObject.Find ("Player_" + numPlayer) != null) {
			// Keeps the stars on the player every frame.
			particle.transform.position = GameObject.Find("Player_"+numPlayer).gameObject.transform.position;
		}

		if (numPlayer == 4) {
			Player_4Rotate ();
		}
	
	}
}
