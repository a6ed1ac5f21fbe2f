/*
 * Wraps the AudioSource on objectZmuza so that other scripts can stop or start the music.
 */
using UnityEngine;

public class ChangeMusic : MonoBehaviour {

	public GameObject objectZmuza;

	private AudioSource source;



	// Use this for initialization
	void Awake () {
	
		// Cached in Awake so the source exists before any other script's Start can lead to
		// Stopmusic or StartMusic.
		source = objectZmuza.GetComponent<AudioSource> ();

	}
	
	 void Start () {

	}


	public void Stopmusic(){

		source.Stop ();

	}

	public void StartMusic(){
		
		source.Play ();

	}
}
