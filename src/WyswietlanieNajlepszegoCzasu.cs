using UnityEngine;
using UnityEngine.UI;
public class WyswietlanieNajlepszegoCzasu : MonoBehaviour {
	
	public GameObject besttime;
	
	Text text;
	
	public string czasgry;
	
	// Use this for initialization
	void Start () {
		
		text = besttime.GetComponent<Text> ();
		
		//if jest domyslne to rowne 500 s i to oznacza ze jest puste
		if (PlayerPrefs.GetFloat (czasgry) > 500) {
			text.text = "Best Time: " + floatToCzas (0);
		} else {
			// The stored value is read in seconds and shown as m:ss.cc, so 75.456 becomes
			// "1:15.45".
			text.text = "Best Time: " + floatToCzas (PlayerPrefs.GetFloat (czasgry));
		}
		
		
	}
	
	string floatToCzas(float time){
		
		return string.Format ("{0:#0}:{1:00}.{2:00}", Mathf.Floor (time / 60), Mathf.Floor (time) % 60, Mathf.Floor (time * 100) % 100);
		
	}
}
