using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Holds the button states set by UI events, and the player reads them every frame.
/// </summary>
public class TouchButton : MonoBehaviour {

	public GameObject playerobject;



	PlayerControl control;



	bool prawo;
	bool lewo;
	bool jump;


	public int ilelewoprawo=0;
	public int ilejump=0;


	// Use this for initialization
	void Start () {
		control = playerobject.GetComponent<PlayerControl> ();

	}
	
	// Update is called once per frame
	void Update () {
	
		//sterowanie normalne

		if (control.normalnyStyl == 0) {
			
			//sterowanie prawo
			if (prawo)
				control.getValueRight ();

			//sterowanie lewo
			if (lewo)
				control.getValueLeft ();
			
			//brak sterowania
			if (!prawo && !lewo && !jump)
				control.resetValue ();
			
		}


		//sterowanie flappybird
		//jump towrzy skok o stałej sile
		if (control.normalnyStyl == 1) {
			
			// Holding left flaps on every frame.
			if(lewo)
				control.flap=true;

					
					// prawoLewo is read only in modes 0 and 2, so this has no effect while
					// flapping.
					if(!lewo)
					control.getValueRight();



		}


		//sterowanie jump sky
		if (control.normalnyStyl == 2) {
			
			
			//sterowanie prawo
			if (prawo)
				control.getValueRight ();
			
			//sterowanie lewo
			if (lewo)
				control.getValueLeft ();

			//sterowanie skok
			if (jump)
				control.getValueJump ();
			
			//brak sterowania
			if (!prawo && !lewo && !jump)
				control.resetValue ();
			
		}
	}

	public void LewoTrue(){
		
				// Counts presses, not frames held.
				ilelewoprawo++;
			lewo=true;

	}


	public void LewoFalse(){

		lewo=false;
	}

	public void PrawoTrue(){

				ilelewoprawo++;
			prawo=true;



	}

	public void PrawoFalse(){

		prawo=false;

	}


	public void JumpTrue(){
		
		ilejump++;
		jump=true;
		
	}
	
	public void JumpFalse(){
		jump=false;
	}

}
