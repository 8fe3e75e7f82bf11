/*
 * Spins this spike 6 degrees per physics step around its own position.
 */
using UnityEngine;

public class AnimationPincho : MonoBehaviour {

	void Start () {
	
	}

	void FixedUpdate () {
		transform.RotateAround(transform.position, new Vector3(0,0,transform.position.z),6);
	}
}
