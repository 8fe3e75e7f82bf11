using UnityEngine;

public class Animation_Cube : MonoBehaviour {

	Vector3 puntoInicial;
	float puntoDos;
	float puntoTres;
	float puntoDos2;
	float puntoTres2;
	float movement;
	bool target;
	float distancia;

	int numPlayer;
	GameObject player;//se declara el playeer



	//en este script se genera el movimiento de una flecha cuadrada
	void Animations() {
		//puntoInicial es la variable donde esta donde aparece el enemigo, este siempre se mantendra
		//puntoDOs y puntoTres son del primer punto (punto derecho arriba) 
		//puntoDos2 y puntoTres2 son del segundo punto (punto izquierdo abajo)
		//movement es cuanto se mueve la flecha, 7 es que se muevan hacia la derecha, -7 hacia la izquierda
		//distancia es lo largo que es el cuadrado.

		//el botones de la flecha superior derecha
		if (movement == 7) {
			// First leg goes right; target stays false until the climb starts, so this leg is not
			// resumed.
			if (transform.localPosition.x < puntoDos && !target) {
				transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);
			} else {
				// Climbs until puntoTres. The x != puntoInicial.x test keeps it from climbing
				// again once back at the start column.
				if (transform.localPosition.y < puntoTres && transform.localPosition.x != puntoInicial.x) {
					transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + movement, transform.localPosition.z);
					target = true;
				} else {
					// Returns left to the start column, then down to the start row, where target
					// clears and the loop repeats.
					if (transform.localPosition.x > puntoInicial.x) {
						transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
					} else {
						if (transform.localPosition.y > puntoInicial.y) {
							transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - movement, transform.localPosition.z);
						} else {
							target = false;
						}
					}
				}
			}
		}//llave del if que hace la flecha superior derecha


		//boton de la flecha inferior izquierda
		if (movement == -7) {
			// Mirror of the path above: adding -7 moves left and down, and subtracting it moves
			// right and up.
			if (transform.localPosition.x > puntoDos2 && !target) {
				transform.localPosition = new Vector3 (transform.localPosition.x + movement, transform.localPosition.y, transform.localPosition.z);
			} else {
				if (transform.localPosition.y > puntoTres2 && transform.localPosition.x != puntoInicial.x) {
					transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y + movement, transform.localPosition.z);
					target = true;
				} else {
					if (transform.localPosition.x < puntoInicial.x) {
						transform.localPosition = new Vector3 (transform.localPosition.x - movement, transform.localPosition.y, transform.localPosition.z);
					} else {
						if (transform.localPosition.y < puntoInicial.y) {
							transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y - movement, transform.localPosition.z);
						} else {
							target = false;
						}
					}
				}
			}
		}
	}//llave del codigo que hace el Enemy question

	void Start () {

		distancia = 500;
		// Sides are not multiples of 7, so a leg overshoots. With 500 it stops at 504 after 72
		// steps, and 72 steps back land exactly on the start x that the != test needs. With 150 it
		// stops at 154.
		if (gameObject.name == "Enemy_Question") {
			distancia = 150;//se establece distancia en esta variable. 
		}
		//posiciones desde donde aparece.
		puntoInicial = transform.localPosition;
		

		puntoDos = transform.localPosition.x + distancia;
		puntoTres = transform.localPosition.y + distancia;


		puntoDos2 = transform.localPosition.x - distancia;
		puntoTres2 = transform.localPosition.y - distancia;
		// Start direction comes from the side of the origin. At x exactly 0, movement stays 0, so
		// neither branch in Animations ever moves it.
		target = false;
		

		//hacia donde se movera al inicio del juego
		if (transform.localPosition.x < 0)
			movement = 7;//se hacia arroba a la derecha
		else if (transform.localPosition.x > 0)
			movement = -7;//se mueve hacia la izquierda a abajo

		numPlayer = GameObject.Find ("GuardarDatos").GetComponent<GuardarDatos> ().CargaSelectPlayer ();
		player = GameObject.Find ("Player_" + numPlayer);//lee el player seleccion en escena Gestion de jugador

	
	}
	
	void FixedUpdate () {
		// Moves only while the player is alive and not finished.
		if (player.GetComponent<MachineStates> ().IsLive () && !player.GetComponent<MachineStates> ().IsFinish ()) {
			Animations ();
		}
	}
		
}
