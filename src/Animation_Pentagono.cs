/*
 * Moves the object around a closed five-sided loop in local space, one step per physics tick,
 * while the selected player is alive and not finished. Start places the corners as chained offsets
 * from the starting position, mirrored about x = 0, and sets movement to 5 or -5. FixedUpdate uses
 * that sign to choose Animations1 or Animations2. Both methods share one target flag that keeps
 * the first leg from firing on the way back.
 */
using UnityEngine;

public class Animation_Pentagono : MonoBehaviour {

	Vector3 puntoInicial;
	Vector3 puntoDos;
	Vector3 puntoTres;
	Vector3 puntoCuatro;
	Vector3 puntoCinco;
	Vector3 puntoSeis;
	Vector3 puntoSiete;
	float movement;
	bool target;
	bool target2;
	GameObject player;
	int num_Player;

	/// <summary>
	/// Starting from (-400, 0), the object goes down-right to (-200, -200), down-left to (-300,
	/// -400), left to (-500, -400), up-left to (-600, -200), then up-right back to the start,
	/// because puntoSeis equals the starting point.
	/// </summary>
	void Animations1()
	{
		if (transform.localPosition.x < puntoDos.x &&transform.localPosition.y > puntoDos.y && !target) 
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y - movement, transform.localPosition.z);

		}
		else if (transform.localPosition.x > puntoTres.x && transform.localPosition.y > puntoTres.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y - movement, transform.localPosition.z);
		}
		
		else if (transform.localPosition.x > puntoCuatro.x && transform.localPosition.y == puntoCuatro.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
		}

		else if (transform.localPosition.x > puntoCinco.x && transform.localPosition.y < puntoCinco.y)
        {
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y + movement, transform.localPosition.z);
				// Set on the up-left leg, because the last leg climbs through points where the
				// first leg's x and y tests hold again, and only this flag stops it from turning
				// back down early.
				target = true;
		}

		else if (transform.localPosition.x < puntoSeis.x && transform.localPosition.y < puntoSeis.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y + movement, transform.localPosition.z);
		}
		else 
		{
			// At the start point no leg applies, so the flag is cleared and the next tick begins a
			// new lap.
			target = false;
		}
	}

	/// <summary>
	/// Mirror for starts right of x = 0 with movement -5: down-left, down-right, right, up-right,
	/// then up-left back to the start.
	/// </summary>
	void Animations2()
	{
		if (transform.localPosition.x > puntoDos.x &&transform.localPosition.y > puntoDos.y && !target) 
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y + movement, transform.localPosition.z);
		}
		
		else if (transform.localPosition.x < puntoTres.x && transform.localPosition.y > puntoTres.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y + movement, transform.localPosition.z);
		}
		
		else if (transform.localPosition.x < puntoCuatro.x && transform.localPosition.y == puntoCuatro.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
		}
		
		else if (transform.localPosition.x < puntoCinco.x && transform.localPosition.y < puntoCinco.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y - movement, transform.localPosition.z);
			target = true;
		}
		
		else if (transform.localPosition.x > puntoSeis.x && transform.localPosition.y < puntoSeis.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y - movement, transform.localPosition.z);
		}
		else 
		{
			target = false;
		}
	}

	// Use this for initialization
	void Start () {

		puntoInicial = transform.localPosition;
		target = false;

		// Each corner is built from the previous one and the offsets sum to zero, so puntoSeis
		// lands back on puntoInicial. A start at x = 0 gets neither branch and movement 0, so no
		// animation runs.
		if (transform.localPosition.x < 0) 
		{
			puntoDos = new Vector3 (puntoInicial.x + 200, puntoInicial.y - 200, transform.localPosition.z);
			puntoTres = new Vector3 (puntoDos.x - 100, puntoDos.y - 200, transform.localPosition.z);
			puntoCuatro = new Vector3 (puntoTres.x - 200, puntoTres.y, transform.localPosition.z);
			puntoCinco = new Vector3 (puntoCuatro.x - 100, puntoCuatro.y + 200, transform.localPosition.z);
			puntoSeis = new Vector3 (puntoCinco.x + 200, puntoCinco.y + 200, transform.localPosition.z);
			movement = 5;
		}
		else if (transform.localPosition.x > 0) 
		{
			puntoDos = new Vector3 (puntoInicial.x -200, puntoInicial.y - 200, transform.localPosition.z);
			puntoTres = new Vector3 (puntoDos.x + 100, puntoDos.y - 200, transform.localPosition.z);
			puntoCuatro = new Vector3 (puntoTres.x + 200, puntoTres.y, transform.localPosition.z);
			puntoCinco = new Vector3 (puntoCuatro.x + 100, puntoCuatro.y + 200, transform.localPosition.z);
			puntoSeis = new Vector3 (puntoCinco.x - 200, puntoCinco.y + 200, transform.localPosition.z);
			movement = -5;
		
		}
		num_Player = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		player = GameObject.Find("Player_" + num_Player);
	}
	
	void FixedUpdate () {
		if(player.GetComponent<MachineStates>().IsLive() && !player.GetComponent<MachineStates>().IsFinish())
		{
			if (movement == 5)
				Animations1();
			else if (movement == -5)
				Animations2();
		}
	}
}
