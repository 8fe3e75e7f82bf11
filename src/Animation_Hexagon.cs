/*
 * Moves the object around a closed six-sided loop in local space, one fixed step per physics tick,
 * while the selected player is alive and not finished. Start builds the corners from the starting
 * position, mirrored about x = 0, and sets movement to 5 or -5. FixedUpdate uses that sign to pick
 * Animations1 or Animations2. Each of those is an if/else chain in which the first matching branch
 * moves one step along the current edge.
 */
using UnityEngine;

public class Animation_Hexagon : MonoBehaviour {

	Vector3 puntoInicial;
	Vector3 puntoDos;
	Vector3 puntoTres;
	Vector3 puntoCuatro;
	Vector3 puntoCinco;
	Vector3 puntoSeis;
	Vector3 puntoSiete;
	float movement;
	/// <summary>
	/// While set, the first legs are skipped, because their x and y tests hold again on the climb
	/// back; Animations2 uses target2 the same way.
	/// </summary>
	bool target;
	bool target2;
	GameObject player;
	int num_Player;

	/// <summary>
	/// Starting from (-400, 0), the object goes right to -300, down-right to (-200, -200),
	/// down-left to (-300, -400), left to -500, up-left to (-600, -200), up-right to (-500, 0),
	/// then right to -400. The diagonals step 2.5 in x per 5 in y, covering 100 by 200 in 40 ticks.
	/// </summary>
	void Animations1() 
	{
		if (transform.localPosition.x < puntoDos.x && !target) 
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);
		}
		
		else if (transform.localPosition.y > puntoTres.y && !target)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement/2, transform.localPosition.y - movement, transform.localPosition.z);
		}
		
		else if (transform.localPosition.y > puntoCuatro.y && !target)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y - movement, transform.localPosition.z);	
		}

		else if (transform.localPosition.x > puntoCinco.x && transform.localPosition.y == puntoCuatro.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
			target = true;
		}

		else if (transform.localPosition.y < puntoSeis.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y + movement, transform.localPosition.z);
		}

		else if (transform.localPosition.y < puntoSiete.y && transform.localPosition.x < puntoSiete.x)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement/2, transform.localPosition.y + movement, transform.localPosition.z);
		}
		else if (transform.localPosition.x < puntoInicial.x && transform.localPosition.y == puntoInicial.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);
		}

		else 
		{
			// Reached at the start point; clearing target lets the next tick begin a new lap, so
			// each lap ends with one tick of no movement.
			target = false;
		}
	}

	/// <summary>
	/// Mirror for starts right of x = 0: with movement -5, adding it moves left, and the loop runs
	/// left, down-left, down-right, right, up-right, up-left, then left. target2 is set on the
	/// third leg, one leg earlier than in Animations1.
	/// </summary>
	void Animations2()
	{
		if (transform.localPosition.x > puntoDos.x&& !target2) 
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);
		}
		
		else if (transform.localPosition.y > puntoTres.y && !target2)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement/2, transform.localPosition.y + movement, transform.localPosition.z);
		}
		
		else if (transform.localPosition.y > puntoCuatro.y && transform.localPosition.x < puntoCuatro.x)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y + movement, transform.localPosition.z);
			target2 = true;
		}
		
		else if (transform.localPosition.x < puntoCinco.x && transform.localPosition.y == puntoCinco.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
		}

		else if (transform.localPosition.x < puntoSeis.x && transform.localPosition.y < puntoSeis.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x - movement/2, transform.localPosition.y - movement, transform.localPosition.z);
		}
		
		else if (transform.localPosition.y < puntoSiete.y && transform.localPosition.x > puntoSiete.x)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement/2, transform.localPosition.y - movement, transform.localPosition.z);
		}
		else if (transform.localPosition.x > puntoInicial.x && transform.localPosition.y == puntoInicial.y)
		{
			transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);
		}
		
		else 
		{
			target2 = false;
		}
	}

	// Use this for initialization
	void Start () {

		puntoInicial = transform.localPosition;

		// Corners chain from one another and end at puntoSiete, 100 short of the start on its y, a
		// gap the last leg closes. A start at exactly x = 0 matches neither branch and leaves
		// movement at 0, so nothing moves.
		if(transform.localPosition.x < 0)
		{
			puntoDos = new Vector3 (transform.localPosition.x + 100, transform.localPosition.y, transform.localPosition.z);
			puntoTres = new Vector3 (puntoDos.x + 100, puntoDos.y - 200, transform.localPosition.z);
			puntoCuatro = new Vector3 (puntoTres.x - 100, puntoTres.y - 200, transform.localPosition.z);
			puntoCinco = new Vector3 (puntoCuatro.x - 200, puntoCuatro.y, transform.localPosition.z);
			puntoSeis = new Vector3 (puntoCinco.x - 100, puntoCinco.y + 200, transform.localPosition.z);
			puntoSiete = new Vector3 (puntoSeis.x + 100, puntoSeis.y + 200, transform.localPosition.z);
			movement = 5;
 		}
		
		else if(transform.localPosition.x > 0)
		{
			puntoDos = new Vector3 (transform.localPosition.x-100, transform.localPosition.y, transform.localPosition.z);
			puntoTres = new Vector3 (puntoDos.x - 100, puntoDos.y - 200, transform.localPosition.z);
			puntoCuatro = new Vector3 (puntoTres.x + 100, puntoTres.y - 200, transform.localPosition.z);
			puntoCinco = new Vector3 (puntoCuatro.x + 200, puntoCuatro.y, transform.localPosition.z);
			puntoSeis = new Vector3 (puntoCinco.x + 100, puntoCinco.y + 200, transform.localPosition.z);
			puntoSiete = new Vector3 (puntoSeis.x - 100, puntoSeis.y + 200, transform.localPosition.z);
			movement = -5;
		}
		target = false;
		target2 = false;
		// FixedUpdate reads this player's MachineStates every tick, so the player must be resolved
		// here first.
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
