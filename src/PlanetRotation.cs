using UnityEngine;

public class PlanetRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Scaled by deltaTime, so it spins 5 degrees per second around Y.
		transform.Rotate (Vector3.up * Time.deltaTime * 5f);

	}
}
