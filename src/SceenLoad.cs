/*
 * Shows a loading image, then loads a scene by build index. ExitSceen closes the application.
 */
using UnityEngine;

public class SceenLoad : MonoBehaviour {

	public GameObject loadingImage;

	// Use this for initialization
	void Start () {
	
	}


	public void LoadScene(int level){

		loadingImage.SetActive (true);

		Application.LoadLevel(level);




	}


	public void ExitSceen(){

		Application.Quit ();

	}
}
