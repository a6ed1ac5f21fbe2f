/*
 * Shows or hides the stats panel for calls from UI buttons.
 */
using UnityEngine;

public class ShowinfoStat : MonoBehaviour {

	public GameObject panelinfostat;

	public void showInfoStatPanel(){
		
		panelinfostat.SetActive (true);



   }

	public void hiddenInfoStatPanel(){

		panelinfostat.SetActive(false);

	}

}
