/*
 * Formats seconds as minutes:seconds.hundredths, truncating rather than rounding, so 125.678 gives
 * "2:05.67".
 */
using UnityEngine;

public class ZamianaFloatNaCzas : MonoBehaviour {

	public string changeTimeFromFloat(float time){
		
		return string.Format ("{0:#0}:{1:00}.{2:00}", Mathf.Floor (time / 60), Mathf.Floor (time) % 60, Mathf.Floor (time * 100) % 100);
		
	}

}
