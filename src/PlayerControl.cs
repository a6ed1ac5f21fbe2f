using UnityEngine;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour {

	public GameObject tabelaStatystyk;

	TabelaStatystyk tablestat;
	//chodzenie tylko po osi Z
	//key = left arrow -x
	//key = right arrow +x
	/// <summary>
	/// Sideways input: -1 is left, 0 is none and 1 is right.
	/// </summary>
	public float prawoLewo;

	//0- normalny
	//1- flappy bird
	//2- bardzo wysokie skoki
	public int normalnyStyl=0;


	//Flappy bird
	public bool flap;
	public Vector3 flapVector;
	public Vector3 gravityFlap;

	private Rigidbody rb;

	private Vector3 movement;

	public float speed=12f;
	public float maxSpeed=12f;
	public float jumpForce;
	public float gravityJump;


	public float gameTime = 0;
	bool pokazacStaty;

	/// <summary>
	/// Starts true, so a jump is allowed before any Ground contact is seen.
	/// </summary>
	public bool isGround=true;

	// Ground pieces touched now; isGround stays true until the last of them is left.
	int groundContacts;


 

	private ChangeMusic changemusic;



	bool startmapa = false;
	SterowanieEkranemGryStart ekranGry;

	public string colisionEndMapaLevel;

	public string saveOdblokowanieLevel;

	public string saveTotalProbyLevel;

	public string saveTotalJump;

	public string saveTotalLewoPrawo;

	public string saveTimeLevel;

	public GameObject canvas;

	TouchButton touchButton;

	public GameObject attemptScreenStart;

	Text attempt;

	/// <summary>
	/// Attempts for this session, starting at 1. It is shown on screen but not stored.
	/// </summary>
	public int proby=1;

	bool liczCzas = true;


	
	void Awake(){

	}

	// Use this for initialization
	void Start () {

		rb = GetComponent<Rigidbody> ();

		changemusic = GetComponent<ChangeMusic> ();

		ekranGry = GetComponentInChildren<SterowanieEkranemGryStart> ();

		tablestat = tabelaStatystyk.GetComponent<TabelaStatystyk>();

		touchButton = canvas.GetComponent<TouchButton> ();

		attempt = attemptScreenStart.GetComponent<Text> ();
	}

	/// <summary>
	/// Nothing moves and the timer stays still until startMapa sets startmapa.
	/// </summary>
	void FixedUpdate(){

		if (startmapa) {

			//odliczanie czasu
			if(liczCzas)
			gameTime += Time.deltaTime;



			//sterowanie

			//sterowanie normalne prawo lewo
			//wykorzystanie movement przy sterowaniu prawo lewo
			if (normalnyStyl == 0) {

				// The forward part is always 1. While steering, the input vector has length about
				// 1.41 before speed is applied.
				movement = new Vector3 (prawoLewo, 0, 1);

				rb.AddForce (movement * speed);

				//zmniejszenie predkosci gdy przekroczy max velocity
				if (rb.velocity.magnitude > maxSpeed) {
					// Keeps the direction but caps the length, so a velocity of 15 becomes 12.
					rb.velocity = rb.velocity.normalized * maxSpeed;
				}

			}

			//sterowanie flappybird
			//wykorzystanie rigidbody przy sterowaniu do przodu i graweytacji
			if (normalnyStyl == 1) {

				// Flappy mode applies its own gravity straight to velocity.
				rb.velocity += gravityFlap * Time.deltaTime;

				if (flap) {
					// Cleared so each set adds flapVector once. TouchButton sets it again every
					// frame while left is held.
					flap = false;
					rb.velocity += flapVector;
				}

				if (rb.velocity.magnitude > maxSpeed) {
					rb.velocity = rb.velocity.normalized * maxSpeed;
				}
			}

			//sterowanie dla wieksze skoki
			//wykorzystanie movement przy sterowaniu prawo lewo

			//używanie rigidbody przy skoku

			if (normalnyStyl == 2) {
				Debug.Log(rb.velocity);

				movement = new Vector3 (prawoLewo, 0, 1);

				rb.AddForce (movement * speed);

				//zmniejszenie predkosci gdy przekroczy max velocity
				if (rb.velocity.magnitude > maxSpeed) {
					rb.velocity = rb.velocity.normalized * maxSpeed;
				}

				//dodanie wiekszej grawetacji
				if (!isGround) {
					// Extra force is added only while airborne, and the sign of gravityJump sets
					// its direction.
					rb.AddForce (new Vector3 (0, gravityJump, 0));
				}
			}
		}

	}

	void LateUpdate(){
		if (pokazacStaty) {
			tablestat.PokazTabeleStatystyk();
		}
	}


	//kolizja z scianami
	void OnCollisionEnter(Collision colision){
 
 		// An enemy hit resets the UI, the physics, the position, the timer and the mode, then
 		// counts a new attempt.
 		if (colision.gameObject.tag =="Enemy") {

			ekranGry.graStopUstawienieWidocznosciDlaStart();

			StopRigidbody ();

			//zatrzymanie rozgrywki, zatrzymanie czasu, zatrzymanie odliczania
		 startmapa = false;
			changemusic.Stopmusic();
			transform.position = new Vector3 (0, 0, -3);
			gameTime = 0;

			// Portals may have changed the mode, so it is put back per scene. Other scenes keep
			// their current mode.
			if(Application.loadedLevelName =="Level1"){
				normalnyStyl = 0;
			}

			if(Application.loadedLevelName =="Level2"){
				normalnyStyl = 0;
			}

			if(Application.loadedLevelName =="Level3"){
				normalnyStyl = 2;
			}

			if(Application.loadedLevelName =="Level4"){
				normalnyStyl = 2;
			}


			proby++;
			attempt.text =  "Attempt "+ proby;

		} 



		//wykrywanie isGround


		if (colision.gameObject.tag == "Ground") {

			groundContacts++;
			isGround = true;

		}

		//dotrle do konca mapy
		if (colision.gameObject.tag == colisionEndMapaLevel) {

			//Ekran koncowy, zatrzymujemy czas
			liczCzas=false;

			//zapisanie czasu gry i jakie to level gry.

			tablestat.DodawawnieStatystyk();
			
			// Once this is set, LateUpdate slides the panel every frame. It is never cleared here.
			pokazacStaty=true;

			//ustawianie ze kolejna mapa bedzie przepuszczona
			
			PlayerPrefs.SetInt (saveOdblokowanieLevel, 1);

			//zapisanie czasu

			if(PlayerPrefs.GetFloat(saveTimeLevel)>gameTime){
				PlayerPrefs.SetFloat(saveTimeLevel,gameTime);
			}

		}




	}


	void OnCollisionExit(Collision colision){

		if (colision.gameObject.tag == "Ground") {
			
			isGround = --groundContacts > 0;
			
		}

	}



	void OnTriggerEnter(Collider col){


		// Portal triggers switch the steering mode at once.
		if(col.gameObject.tag=="PortalToFlappy"){

			normalnyStyl=1;
		}

		if(col.gameObject.tag=="PortalToNormal"){

			normalnyStyl=0;
		}

		if(col.gameObject.tag=="PortalToJump"){
			
			normalnyStyl=2;
		}


	}




	public void getValueLeft(){

		prawoLewo = -1f;
 
	}

	public void getValueRight(){

		prawoLewo = 1f;
	}

	public void getValueJump(){
 

		if (startmapa) {

			if(isGround)
			rb.AddForce(jumpForce*Vector3.up);
		}

	}



	public void resetValue(){

		prawoLewo = 0;

	}





	public void startMapa(){

		//dodanie liczby prob na start


		int proba = PlayerPrefs.GetInt (saveTotalProbyLevel);

		// Pre-increment stores the old value plus 1, so a missing key becomes 1.
		PlayerPrefs.SetInt (saveTotalProbyLevel,++proba);

		changemusic.StartMusic ();


		ekranGry.graStartUstawienieWidocznosciDlaKontroli ();

		//włączenie kontroli

		startmapa = true;


	}


	//To sprawi, że nasz gracz nie będzie jeździł jak za darmo
	public  void StopRigidbody(){




		// Clears steering so no sideways input carries into the next attempt.
		prawoLewo = 0;
		movement = Vector3.zero;

		rb.isKinematic = true;
		rb.AddForce (Vector3.zero);
		rb.Sleep ();
		rb.isKinematic = false;


	}



	public void DodajIloscSkokowIklikniec(){


	int jumps =	PlayerPrefs.GetInt (saveTotalJump);
		// Adds this session's counters to the stored totals. The counters are not reset, so a
		// second call adds them again.
		PlayerPrefs.SetInt (saveTotalJump, jumps + touchButton.ilejump);

	int clicks = 	PlayerPrefs.GetInt (saveTotalLewoPrawo);
		PlayerPrefs.SetInt (saveTotalLewoPrawo, clicks + touchButton.ilelewoprawo);


	}


}
