/*
 * Moves every object in enemiesCircle along a circle while the selected player lives and has not
 * finished. Each physics step adds a cosine/sine offset to their current positions, so the
 * accumulated steps trace a circle rather than placing them on one; speed 3 advances the angle 3
 * radians per second.
 */
using UnityEngine;

public class Animation_Circle : MonoBehaviour {

	float timeCounter = 0;
	float speed;
	float width;
	float height;
	GameObject player;
	int num_Player;


	public GameObject[] enemiesCircle;


	//en este script se genera el movimiento circular de los enemigos Redface.
	void Animations () { 
		timeCounter += Time.deltaTime * speed;
		
		float x = Mathf.Cos(timeCounter) * width;
		float y = Mathf.Sin(timeCounter) * height;
		float z = 0;
		
		if (player.GetComponent<MachineStates>().IsLive()) {
			// Past local x 80 both offsets are negated, which shifts this group's circle half a
			// turn against groups on the left.
			if (gameObject.transform.localPosition.x > 80) {
				x = -x;
				y = -y;
			}
			for (int i=0; i<enemiesCircle.Length; i++) {
				
				
				enemiesCircle [i].transform.localPosition = new Vector3 (enemiesCircle [i].transform.localPosition.x + x, 
			                                                       enemiesCircle [i].transform.localPosition.y + y,
			                                                       enemiesCircle [i].transform.localPosition.z + z);
			}
		}


	}
	
	void Start () {

		speed = 3;
		width = 7;
		height = 7;
		num_Player = GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaSelectPlayer ();
		player = GameObject.Find ("Player_" + num_Player);//se accede al player
	}

	void FixedUpdate () {
		if (!player.GetComponent<MachineStates> ().IsFinish ()) {
			Animations ();
		}
	}
}
