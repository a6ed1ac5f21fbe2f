/*
 * Fills and reveals the end-of-level stats panel. DodawawnieStatystyk copies the jump and
 * left/right click counts from TouchButton, the attempt count, and the run time from PlayerControl
 * formatted as minutes:seconds.hundredths. PlayerControl then calls PokazTabeleStatystyk on every
 * LateUpdate, which slides the panel down. Start must run first to cache the components.
 */
using UnityEngine;

using UnityEngine.UI;

public class TabelaStatystyk : MonoBehaviour {
	
 

	public GameObject canvas;

	TouchButton iloscKlikniecWEkran;

	public GameObject player;

	PlayerControl playerControl;

	public GameObject canvasTextJump;

	public GameObject canvasTextCzasGry;

	public GameObject canvasTextLewoPrawo;

	public GameObject canvasTextAttempt;

	Text textJump;

	Text textCzasGry;

	Text textLewoPrawo;

	Text textAttempt;


	public GameObject tabelaStatystyk_Panel;

	public GameObject pozycjaStartowa_tabelaStatystyk_Panel;

	ZamianaFloatNaCzas zamianaFloatNaCzas;


	// Use this for initialization
	public void Start () {

		iloscKlikniecWEkran = canvas.GetComponent<TouchButton> ();

		playerControl = player.GetComponent<PlayerControl> ();

		textJump = canvasTextJump.GetComponent<Text> ();

		textCzasGry = canvasTextCzasGry.GetComponent<Text> ();

		textLewoPrawo= canvasTextLewoPrawo.GetComponent<Text> ();
		
		textAttempt = canvasTextAttempt.GetComponent<Text> ();
		
		zamianaFloatNaCzas =GetComponent<ZamianaFloatNaCzas>();
	}


	public void  DodawawnieStatystyk(){
		
		textJump.text = "Jump: " + iloscKlikniecWEkran.ilejump;

		// ZamianaFloatNaCzas must sit on this same object, since Start fetches it with
		// GetComponent.
		textCzasGry.text = "Time: " + zamianaFloatNaCzas.changeTimeFromFloat (playerControl.gameTime);

		textLewoPrawo.text = "Click Left and Right: " + iloscKlikniecWEkran.ilelewoprawo;

		textAttempt.text = "Attempt: " + playerControl.proby;


	}






		public void PokazTabeleStatystyk(){





		// The panel moves down 200 units per second while its y is at or above half the screen
		// height. At 60 frames a second that is about 3.3 units per frame, and the slide stops
		// once y drops below the middle.
		if (tabelaStatystyk_Panel.transform.position.y >= Screen.height/2) {

			tabelaStatystyk_Panel.transform.position -= new Vector3 (0, 200 * Time.deltaTime, 0);
		}
	}
	


}
