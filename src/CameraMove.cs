/*
 * Keeps the camera at its starting offset from the player, reapplied after the player moves each
 * frame.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

	public GameObject player;
	
	private Vector3 offset;

	// Use this for initialization
	void Start () {
	
		offset = transform.position - player.transform.position;

	}

	void LateUpdate(){

 
		transform.position = player.transform.position + offset;
		
 

	}
}
