using UnityEngine;

public class RotationGear : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 5 degrees per frame about Z, not scaled by time.
		transform.Rotate (Vector3.forward * 5f);

	}
}
