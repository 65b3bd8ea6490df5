/*
 * Spins this object in place around its forward axis each frame.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {


	public float angle; // the speed of rotation

	void Start () {
	
	}
	

	void Update () {
	
		transform.RotateAround(transform.position, transform.forward, angle); 

	}
}
