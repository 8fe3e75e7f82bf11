using UnityEngine;

public class AnimationPincho : MonoBehaviour {

	void Start () {
	
	}

	void FixedUpdate () {
		transform.RotateAround(new Vector3(transform.position.x,transform.position.y,transform.position.z), new Vector3(0,0,transform.position.z),6);
	}
}
