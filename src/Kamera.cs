/*
 * Eases the camera toward a mount transform's position and rotation every frame. setMount switches
 * to another mount, and the camera then glides to it.
 */
using UnityEngine;

public class Kamera : MonoBehaviour {

	public Transform currentMount;
	public float speedFactor = 0.1f;

	void Start () {
		
	}
	

	void Update () {
		 
		//Follow the position from the 
		transform.position = Vector3.Lerp (transform.position, currentMount.position, speedFactor);
		// Each frame covers speedFactor of the remaining gap: with 0.1, a 10-unit gap shrinks to
		// 9, then 8.1.
		transform.rotation = Quaternion.Slerp (transform.rotation, currentMount.rotation, speedFactor);

	}

	
	public void setMount(Transform newMount){
		currentMount = newMount;
	}

}
