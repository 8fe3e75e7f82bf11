/*
 * Moves the object around a rectangle in local space, seven units per physics tick, while the
 * selected player is alive and not finished. Objects left of x = 0 go right, up, left and down.
 * Objects right of it go left, down, right and up, using the mirrored bounds puntoDos2 and
 * puntoTres2.
 */
using UnityEngine;

public class Animation_Rectangle : MonoBehaviour {

	Vector3 puntoInicial;
	float puntoDos;
	float puntoTres;
	float puntoDos2;
	float puntoTres2;
	float movement;
	bool target;

	GameObject player;
	int numPlayer;

	/// <summary>
	/// Starting from (-800, 0) with the default 700 by 400, x rises to -100 in 100 ticks. y then
	/// climbs past 400 to 406, since 400 is not a multiple of 7. After that x returns to -800, y
	/// returns to 0, and the else branch clears target.
	/// </summary>
	void Animations ()
	{
		if(movement == 7)
		{
			if(transform.localPosition.x < puntoDos && !target)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);		
			}
			else if (transform.localPosition.y < puntoTres && transform.localPosition.x != puntoInicial.x)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + movement, transform.localPosition.z);
				target = true;

			}
			else if(transform.localPosition.x > puntoInicial.x)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
			}
			else if(transform.localPosition.y > puntoInicial.y)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - movement, transform.localPosition.z);
			}
			else
			{
				target = false;
			}
		}

		else if (movement == -7)
		{
			if(transform.localPosition.x > puntoDos2 && !target)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);		
			}
			else if (transform.localPosition.y > puntoTres2 && transform.localPosition.x != puntoInicial.x)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + movement, transform.localPosition.z);
				target = true;

			}
			else if(transform.localPosition.x < puntoInicial.x)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
			}
			else if(transform.localPosition.y < puntoInicial.y)
			{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - movement, transform.localPosition.z);
			}
			else
			{
				target = false;
			}
		}
	}

	// Use this for initialization
	void Start () {

		puntoInicial = transform.localPosition;
		puntoDos = transform.localPosition.x + 700;
		puntoTres = transform.localPosition.y + 400;
		puntoDos2 = transform.localPosition.x -700;
		puntoTres2 = transform.localPosition.y -400;
		target = false;

		// A start at x = 0 leaves movement at 0, so neither branch of Animations runs.
		if (transform.localPosition.x < 0)
		{
			movement = 7;
		}
		else if (transform.localPosition.x > 0)
		{
			movement = -7;
		}

		// Enemy_Question uses a smaller 400 by 100 rectangle and has its trail switched off at
		// start.
		if(gameObject.name == "Enemy_Question")
		{
			puntoDos = transform.localPosition.x + 400;
			puntoTres = transform.localPosition.y + 100;
			puntoDos2 = transform.localPosition.x -400;
			puntoTres2 = transform.localPosition.y -100;
			GameObject.Find("Enemy_Question").GetComponent<TrailRenderer>().enabled = false;
		}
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
