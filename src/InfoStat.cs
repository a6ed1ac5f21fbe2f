/*
 * Fills three UI texts with lifetime counters read from PlayerPrefs, under keys set in the
 * inspector. Start first looks up each Text and then calls the three loaders, which format the
 * value and assign the text.
 */
using UnityEngine;

using UnityEngine.UI;


public class InfoStat : MonoBehaviour {

	public string jumplevelsave;

	public string leftrightlevelsave;

	public string totalattemptlevelsave;
	
	public GameObject totalJump;

	public GameObject totalLeftRight;
	
	public GameObject totalAttempt;

    Text jump;

	Text leftRight;

	Text attempt;


	// Use this for initialization
	void Start () {

	// These lookups must come before the loaders below, which write into these Text components.
	jump = totalJump.GetComponent<Text> ();
	leftRight = totalLeftRight.GetComponent<Text> ();
	attempt = totalAttempt.GetComponent<Text> ();

		TotalJumpLoad ();
		TotalClickLeftRightLoad ();
		TotalAttemptLoad ();

	}



	void TotalJumpLoad(){
		// A key that was never saved reads as 0, so a fresh game shows "Total Jump: 0".
		jump.text = "Total Jump: " + PlayerPrefs.GetInt (jumplevelsave);

	}

	void TotalClickLeftRightLoad(){
		leftRight.text = "Total Click: " + PlayerPrefs.GetInt (leftrightlevelsave);

	}

	void TotalAttemptLoad(){

		attempt.text = "Total Attempt: "+ PlayerPrefs.GetInt(totalattemptlevelsave);
	}
}
