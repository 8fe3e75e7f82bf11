/*
 * Moves the object around a triangle in its parent's local space, one 5-unit step per physics
 * tick: a flat leg away from the start, a diagonal climb back toward the middle, then a diagonal
 * descent to the start. Start stores the start point, builds the corner points for both directions
 * and picks the direction from the sign of the start x. FixedUpdate calls Animations only while
 * the selected player is alive and not finished.
 */
using UnityEngine;

public class Animation_Triangle : MonoBehaviour {

	private Vector3 puntoInicial;
	private Vector3 puntoMedio;
	private Vector3 puntoArriva;
	private Vector3 puntoMedio2;
	private Vector3 puntoArriva2;
	private float movement;
	public GameObject[] triangle;

	/// <summary>
	/// Set true once the climb begins so the flat leg is not resumed mid-triangle. It is cleared
	/// when the object is back at or past the start x.
	/// </summary>
	private bool target;

	private GameObject player;
	private int num_Player;

	void Animations(){
		
		// Right-hand triangle from start (0,0): the flat leg keeps stepping while x <= 500, so it
		// ends at x 505. The climb then goes up-left until y reaches 250 at x 255, and the descent
		// goes down-left until x is back at 0.
		if (movement == 5f) {
			
			//-------------------------------------Movimiento Por los puntos moviendose a la derecha-------------------------//
			if(this.transform.localPosition.x <= puntoMedio.x && target == false){
				this.transform.localPosition = new Vector3(this.transform.localPosition.x + movement, this.transform.localPosition.y, this.transform.localPosition.z);
			}
			else if(this.transform.localPosition.y < puntoArriva.y && this.transform.localPosition.x > puntoArriva.x){
				target = true;
				this.transform.localPosition = new Vector3(this.transform.localPosition.x - movement, this.transform.localPosition.y + 5f, this.transform.localPosition.z);
			}else if(this.transform.localPosition.x > puntoInicial.x){
				this.transform.localPosition = new Vector3(this.transform.localPosition.x - movement, this.transform.localPosition.y - 5f, this.transform.localPosition.z);				
			} else {
				target = false;
			}
			
			
		} else if (movement == -5f) {
			
			// With movement -5 the same three legs run leftward toward puntoMedio2 and
			// puntoArriva2. Subtracting the negative step moves the object right on the climb and
			// the descent.
			if(this.transform.localPosition.x >= puntoMedio2.x && target == false){
				this.transform.localPosition = new Vector3(this.transform.localPosition.x + movement, this.transform.localPosition.y, this.transform.localPosition.z);
			}
			else if(this.transform.localPosition.y < puntoArriva2.y && this.transform.localPosition.x < puntoArriva2.x){
				target = true;
				this.transform.localPosition = new Vector3(this.transform.localPosition.x - movement, this.transform.localPosition.y + 5f, this.transform.localPosition.z);
			}else if(this.transform.localPosition.x < puntoInicial.x){
				this.transform.localPosition = new Vector3(this.transform.localPosition.x - movement, this.transform.localPosition.y - 5f, this.transform.localPosition.z);				
			} else {
				target = false;
			}
			
			
		}
	}
	
	// Use this for initialization
	void Start () {

		// The player index comes from the GuardarDatos object, and the player is found by the name
		// "Player_" plus that index. Both lookups must succeed, or FixedUpdate fails on its player
		// checks.
		num_Player = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		player = GameObject.Find ("Player_" + num_Player);


		target = false;
		movement = 5f;
		puntoInicial = this.transform.localPosition;
		puntoMedio = new Vector3 (puntoInicial.x + 500f, puntoInicial.y, puntoInicial.z);
		puntoArriva = new Vector3(puntoMedio.x - 250f, puntoInicial.y + 250f, puntoInicial.z);

		puntoMedio2 = new Vector3 (puntoInicial.x - 500f, puntoInicial.y, puntoInicial.z);
		puntoArriva2 = new Vector3(puntoMedio2.x + 250f, puntoInicial.y + 250f, puntoInicial.z);
		
		// An object exactly at x == 0 keeps the positive step and so uses the rightward triangle.
		if (this.transform.localPosition.x < 0) {
			movement = 5f;
		}else if (this.transform.localPosition.x > 0) {
			movement = -5f;
		}
	}
	
	void FixedUpdate () {
		// While the player is not alive or has finished, the triangle pauses where it is, keeping
		// its position and the target flag.
		if (player.GetComponent<MachineStates>().IsLive() && !player.GetComponent<MachineStates>().IsFinish()) {
			this.Animations ();
		}

	}
}
