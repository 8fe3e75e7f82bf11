/*
 * Slides an object named Enemy_Mov back and forth along x, seven units per physics tick, between
 * its starting x and a limit object's x, while the selected player is alive and not finished.
 */
using UnityEngine;

public class Animation_Rect : MonoBehaviour {

	GameObject player;
	public GameObject limiteRight;
	public GameObject limiteLeft;
	bool target;
	float speed;
	float xInit;
	float xFin;
	int numPlayer;

	void Animations ()
	{
		// target marks the return trip. On the tick it turns, the object also steps back, and
		// target clears once x passes the start, so x swings slightly past both ends.
		if (speed == 7)
		{
			if (transform.localPosition.x < xFin && !target)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x + speed, transform.localPosition.y, transform.localPosition.z);
			}
			else
			{
				target = true;
			}

			if (target)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x - speed, transform.localPosition.y, transform.localPosition.z);
			}

			if (transform.localPosition.x < xInit)
			{
				target = false;
			}
		}
		else if (speed == -7)
		{
			// In the leftward case the turn point is 200 to the right of limiteLeft's x, not at
			// it.
			if (transform.localPosition.x > xFin + 200 && !target)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x + speed, transform.localPosition.y, transform.localPosition.z);
			}
			else
			{
				target = true;
			}
			
			if (target)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x - speed, transform.localPosition.y, transform.localPosition.z);
			}
			if (transform.localPosition.x > xInit)
			{
				target = false;
			}
		}
	}

	// Use this for initialization
	void Start () {
	
		// Any other object name leaves speed at 0, so Animations matches neither branch and the
		// object stays put.
		if(gameObject.name == "Enemy_Mov")
		{
			if (transform.localPosition.x < 0)
			{
				speed = 7;
				xFin = limiteRight.transform.localPosition.x;
			} 
			else if (transform.localPosition.x > 0)
			{
				speed = -7;
				xFin = limiteLeft.transform.localPosition.x;
			}
		}

		xInit = transform.localPosition.x;
		numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		player = GameObject.Find("Player_" + numPlayer);
	}


	void FixedUpdate () {
		if(player.GetComponent<MachineStates>().IsLive() && !player.GetComponent<MachineStates>().IsFinish())
		{
			Animations ();
		}
	}
}
