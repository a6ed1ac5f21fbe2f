/*
 * Moves this object with the player on the x and z axes, keeping the horizontal offset measured at
 * start. Height is set to the constant offsety itself, so it does not follow the player up or
 * down.
 */
using UnityEngine;

public class PlaneMove : MonoBehaviour {

	public GameObject player;

	public float offsetx;
	public float offsety;
	public float offsetz;



	// Use this for initialization
	void Start () {
        offsetx = transform.position.x - player.transform.position.x;
        offsety = transform.position.y - player.transform.position.y;
        offsetz = transform.position.z - player.transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
		// With the plane at (0, -1, 5) and the player at (0, 0, 0), the offsets are (0, -1, 5), so
		// a player at (2, 3, 10) puts the plane at (2, -1, 15).
		transform.position = new Vector3 (player.transform.position.x+offsetx, offsety, player.transform.position.z+offsetz);
	}
}
