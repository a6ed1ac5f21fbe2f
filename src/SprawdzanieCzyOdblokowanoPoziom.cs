/*
 * At start, shows either the play button or the unlock button, depending on the saved flag under
 * the key odblo.
 */
using UnityEngine;

public class SprawdzanieCzyOdblokowanoPoziom : MonoBehaviour {


	public string odblo;
	public GameObject buttonPlay;
	public GameObject buttonodblokowania;



	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt(odblo) ==1 )
		{
			buttonPlay.SetActive(true);
			buttonodblokowania.SetActive(false);
		}

		// A missing key reads as 0 and shows the unlock button. Any value other than 0 or 1 leaves
		// both buttons as placed in the scene.
		if(PlayerPrefs.GetInt(odblo) == 0 )
		{
			buttonPlay.SetActive(false);
			buttonodblokowania.SetActive(true);
		}
	                                 

	}
}
