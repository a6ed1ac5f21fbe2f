using UnityEngine;

public class Wybuchajacakula : MonoBehaviour {

public GameObject player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Snaps to the player's position every frame, with no offset.
		transform.position = player.transform.position;

	}
}
