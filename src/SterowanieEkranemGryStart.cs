/*
 * Switches the level's touch controls between the playing layout and the waiting-to-start layout
 * by enabling or disabling Image and Text components. PlayerControl calls the start method when a
 * run begins and the stop method when the player hits an enemy. This script's Start must therefore
 * have run first to fill the cached references. The jump button is changed only outside Level1 and
 * Level2.
 */
using UnityEngine;
using UnityEngine.UI;

public class SterowanieEkranemGryStart : MonoBehaviour {
	public GameObject przyciskWLewo;
	public GameObject przyciskWPrawo;
	public GameObject przyciskStart;
	public GameObject przyciskJump;

	public GameObject textAttempt;
	
	Image lewy;
	Image prawy;
	Image start;
	Image jump;

	Text startText;
	Text attemptText;

	// Use this for initialization
	void Start () {

		prawy = przyciskWPrawo.GetComponent<Image> ();
		lewy = przyciskWLewo.GetComponent<Image> ();
		start = przyciskStart.GetComponent<Image> ();


		startText = przyciskStart.GetComponentInChildren<Text> ();

		jump = przyciskJump.GetComponent<Image> ();

		attemptText = textAttempt.GetComponent<Text> ();

		
	}
	
	public void graStartUstawienieWidocznosciDlaKontroli(){

		lewy.enabled = true;
		prawy.enabled = true;
		start.enabled = false;
		startText.enabled = false;
		attemptText.enabled = false;

		// In Level1 and Level2, the jump image keeps whatever state the scene gave it.
		if ((Application.loadedLevelName != "Level1") && (Application.loadedLevelName != "Level2")) {
			jump.enabled = true;
		} 
	}

	public void graStopUstawienieWidocznosciDlaStart(){


		lewy.enabled = false;
		prawy.enabled = false;
		startText.enabled = true;
		start.enabled = true;

		if ((Application.loadedLevelName != "Level1") && (Application.loadedLevelName != "Level2")) {
			jump.enabled = false;
		} 

		attemptText.enabled = true;


	}

}
