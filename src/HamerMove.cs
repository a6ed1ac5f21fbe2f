using UnityEngine;

public class HamerMove : MonoBehaviour {

	public bool lewo=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// Turns 1.5 degrees per frame, not per second, and lewo picks the direction.
		if (lewo) {
			transform.Rotate (Vector3.left * 1.5f);
		} else {
			transform.Rotate(Vector3.right * 1.5f);

		}

	}
}
