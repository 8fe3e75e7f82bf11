/*
 * Moves the object back and forth along a four-leg zigzag of 45-degree diagonals in its parent's
 * local space, one step per physics tick. Start records the start point, builds the waypoints
 * (mirrored to the left when the object starts at positive x) and picks a signed step. FixedUpdate
 * runs the animation method chosen by that step's value, but only while the selected player is
 * alive and not finished. The target flag, shared by both animation methods, records whether the
 * object is on the outward or the return trip.
 */
using UnityEngine;

public class Animation_Recto_Curva : MonoBehaviour {

	/// <summary>
	/// Signed step per tick in local units. Its exact value (5, 7, -5 or -7) also decides which
	/// animation method FixedUpdate runs, so any other value stops the motion.
	/// </summary>
	private float movement;
	/// <summary>
	/// Horizontal and vertical distance between consecutive waypoints, which makes every leg a
	/// 45-degree diagonal.
	/// </summary>
	private float separacion;
	private Vector3 puntoInicial;
	private Vector3 punto1;
	private Vector3 punto2;
	private Vector3 punto3;
	private Vector3 punto4;
	/// <summary>
	/// False on the outward trip from the start through punto1 to punto4, and true on the return
	/// trip back to puntoInicial.
	/// </summary>
	private bool target;
	private int numPlayer;
	private GameObject player;


	/// <summary>
	/// Right-side zigzag: the outward trip rises to punto1, drops to punto2, rises to punto3 and
	/// drops to punto4, then the return retraces the same legs leftward. Each call moves at most
	/// one step, and the first branch whose bounds still hold picks the leg.
	/// </summary>
	void Animations_1(){
		// From scene index 15 on, each call raises the step to 7; FixedUpdate still recognises 7
		// as this direction.
		if (Application.loadedLevel >= 15) {
			movement = 7f;
		}


		if( !target ){
			if (this.transform.localPosition.x < punto1.x && this.transform.localPosition.y < punto1.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x < punto2.x && this.transform.localPosition.y > punto2.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x < punto3.x && this.transform.localPosition.y < punto3.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x < punto4.x && this.transform.localPosition.y > punto4.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else{
				// No leg applies, so the object is at or past punto4. The return trip starts on
				// the next call, which makes the turnaround cost one tick with no movement.
				target = true;
			}

		}
		if (target){
			// Example with start (0,0): the return climbs from about (1200,0) toward punto3
			// (900,300), descends to punto2 (600,0), climbs to punto1 (300,300) and then descends
			// to the start.
			if (this.transform.localPosition.y < punto3.y && this.transform.localPosition.x > punto3.x) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x > punto2.x && this.transform.localPosition.y > punto2.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x > punto1.x && this.transform.localPosition.y < punto1.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x > puntoInicial.x && this.transform.localPosition.y > puntoInicial.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else{
				// The object is back at puntoInicial, so the next call begins another outward
				// trip.
				target = false;
			}
			
			
			
		}
	}
	
	/// <summary>
	/// Left-side variant for a negative step. Because movement is negative, adding it moves left
	/// and down, and subtracting it moves right and up. Each outward branch keeps stepping while x
	/// is still right of that waypoint's x and y is below its y.
	/// </summary>
	void Animations_2(){
		
		// Same level-based speed-up as Animations_1, keeping the sign negative.
		if (Application.loadedLevel >= 15) {
			movement = -7f;
		}
		
		if( !target ){
			if (this.transform.localPosition.x > punto1.x && this.transform.localPosition.y < punto1.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x > punto2.x && this.transform.localPosition.y < punto2.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x > punto3.x && this.transform.localPosition.y < punto3.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x > punto4.x && this.transform.localPosition.y < punto4.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x + movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else{
				// Every outward leg is done, so the return trip starts on the next call.
				target = true;
			}
			
		}
		if (target){
			if (this.transform.localPosition.y < punto3.y && this.transform.localPosition.x < punto3.x) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x < punto2.x && this.transform.localPosition.y < punto2.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x < punto1.x && this.transform.localPosition.y < punto1.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y + movement,
					this.transform.localPosition.z);
			}else if (this.transform.localPosition.x < puntoInicial.x && this.transform.localPosition.y < puntoInicial.y) {
				this.transform.localPosition = new Vector3( this.transform.localPosition.x - movement, this.transform.localPosition.y - movement,
					this.transform.localPosition.z);
			}else{
				// The return trip is done, so the next call starts the outward trip again.
				target = false;
			}
			
			
			
		}
	}

	// Use this for initialization
	void Start () {
		// Default step, which may be replaced by -5 below.
		movement = 5f;
		separacion = 300f;

		// All waypoints are offsets from the position at Start, so moving the object in the editor
		// moves the whole path.
		puntoInicial = this.transform.localPosition;
		// Example: start (0,0) gives punto1 (300,300), punto2 (600,0), punto3 (900,300) and punto4
		// (1200,0).
		punto1 = new Vector3 (this.transform.localPosition.x + separacion, this.transform.localPosition.y + separacion,
		                      this.transform.localPosition.z);
		punto2 = new Vector3 (punto1.x + separacion, punto1.y - separacion, this.transform.localPosition.z);
		punto3 = new Vector3 (punto2.x + separacion, punto2.y + separacion, this.transform.localPosition.z);
		punto4 = new Vector3 (punto3.x + separacion, punto3.y - separacion, this.transform.localPosition.z);

		target = false;

		// An object exactly at x == 0 keeps the positive step and the rightward waypoints.
		if (this.transform.localPosition.x < 0) {
			movement = 5f;
		}else if (this.transform.localPosition.x > 0) {
			movement = -5f;
			// Mirrored layout: start (100,0) gives punto1 (-200,300), punto2 (-500,0), punto3
			// (-800,300) and punto4 (-1100,0).
			punto1 = new Vector3 (this.transform.localPosition.x - separacion, this.transform.localPosition.y + separacion,
		                      this.transform.localPosition.z);
			punto2 = new Vector3 (punto1.x - separacion, punto1.y - separacion, this.transform.localPosition.z);
			punto3 = new Vector3 (punto2.x - separacion, punto2.y + separacion, this.transform.localPosition.z);
			punto4 = new Vector3 (punto3.x - separacion, punto3.y - separacion, this.transform.localPosition.z);

		}
		// The player index comes from the GuardarDatos object, and the player is found by the name
		// "Player_" plus that index. Both lookups must succeed here, or the player checks in
		// FixedUpdate fail.
		numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		player = GameObject.Find ("Player_" + numPlayer);
	}
	
	void FixedUpdate () {

		// While the player is not alive or has finished, movement pauses without resetting the
		// position or the trip direction.
		if (player.GetComponent<MachineStates>().IsLive() && !player.GetComponent<MachineStates>().IsFinish()) {
			// Exact float comparison works here because movement is only ever assigned these
			// literal values.
			if (movement == 5f || movement == 7f) {
				this.Animations_1();
			} else if (movement == -5f || movement == -7f) {
				this.Animations_2 ();
			}
		}

	}
}
