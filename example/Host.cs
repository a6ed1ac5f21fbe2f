// The example host plays the engine's part for the scripts of src/: it builds each scene's objects
// and wires them as the Inspector would, runs frames, and turns typed commands into button presses,
// collisions and triggers. The level's geometry is the host's: it stands only in those commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host keeps one scene at a time in objects; each Execute runs one command. A frame starts any new
/// components, calls FixedUpdate, moves rigidbodies, then calls Update and LateUpdate, and only
/// then builds a requested scene.
/// </summary>
public class Host {

	/// <summary>
	/// Build order, which is also the order in which every pass calls the components; Load empties
	/// it, so references into an old scene stop being reached.
	/// </summary>
	public readonly List<GameObject> objects = new List<GameObject> ();
	/// <summary>
	/// MonoBehaviours whose Start has run, so Start happens once per component per scene; Load
	/// clears it together with objects.
	/// </summary>
	readonly HashSet<Component> started = new HashSet<Component> ();
	readonly TextWriter output;

	/// <summary>
	/// The engine globals are static, so they are set here before Load (0), where the menu's Awake
	/// and Start already see a 0.02 step and a 600 high screen; resetting quitRequested lets a new
	/// host run after one that quit.
	/// </summary>
	public Host (TextWriter output) {
		this.output = output;
		Time.deltaTime = 0.02f;
		Screen.height = 600;
		Application.quitRequested = false;
		Load (0);
	}

	public GameObject Find (string name) {
		return objects.Find (o => o.name == name);
	}

	// One command: NAME METHOD [ARG], frames N, hit TAG, leave TAG, enter TAG or show [NAME].
	public void Execute (string line) {
		// Repeated spaces give no empty words; a blank line gives none at all and does nothing.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w[0]) {
		case "frames":
			// A count of 0 or less runs no frame; a missing count throws, and Program prints the
			// error.
			for (int i = int.Parse (w[1]); i > 0; i--)
				Frame ();
			break;
		case "hit":
			// Each command makes a new tagged object, so two "hit Ground" lines are two different
			// pieces of ground.
			Send ("OnCollisionEnter", new Collision { gameObject = Tagged (w[1]) });
			break;
		case "leave":
			Send ("OnCollisionExit", new Collision { gameObject = Tagged (w[1]) });
			break;
		case "enter":
			// OnTriggerEnter receives a Collider rather than a Collision, so the tagged piece is
			// given one.
			Send ("OnTriggerEnter", Tagged (w[1]).AddComponent<Collider> ());
			break;
		case "show":
			// With no name every object is listed; with a name, each object of that name.
			foreach (GameObject o in objects.Where (o => w.Length == 1 || o.name == w[1]))
				Show (o);
			break;
		default:
			// Any other first word names an object; an unknown name gives null from Find, and
			// Press then throws on it.
			Press (Find (w[0]), w[1], w.Length > 2 ? w[2] : null);
			break;
		}
	}

	// A button or event trigger: the first component of the object with that public method.
	void Press (GameObject o, string method, string arg) {
		// Components are searched in the order they were added, with Transform first, and
		// GetMethod here finds only public methods.
		foreach (Component c in o.components) {
			MethodInfo m = c.GetType ().GetMethod (method);
			if (m == null)
				continue;
			// A Transform parameter takes the transform of the object named by the argument, as in
			// "Camera setMount MountLevels"; any other type is converted from the text, so "Menu
			// LoadScene 4" passes 4. A method with no parameters ignores the argument.
			object[] args = m.GetParameters ().Select (p => p.ParameterType == typeof (Transform) ? Find (arg).transform : Convert.ChangeType (arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
			// Exceptions arrive wrapped in TargetInvocationException, which is why Program prints
			// the InnerException message.
			object result = m.Invoke (c, args);
			// Void methods return null, so only methods with a result print, as "Stats getTime"
			// does.
			if (result != null)
				output.WriteLine (result);
			return;
		}
		output.WriteLine ("no " + method + " on " + o.name);
	}

	void Frame () {
		// Components that became active during the last frame or command get Start before their
		// first FixedUpdate.
		StartPending ();
		Each ("FixedUpdate");
		// The host does the physics step: with a velocity of (0, 0, 10) a body moves 0.2 along z
		// each frame. Only bodies on active objects move.
		foreach (Rigidbody body in Active<Rigidbody> ())
			body.transform.position += body.velocity * Time.deltaTime;
		Each ("Update");
		Each ("LateUpdate");
		// LoadLevel only records the index, so the old scene finishes the whole frame, LateUpdate
		// included, before it is replaced.
		if (Application.requestedLevel >= 0)
			Load (Application.requestedLevel);
	}

	void Load (int index) {
		// Cleared before the build, so a LoadLevel made by the new scene's Awake or Start is kept
		// and carried out at the end of the next frame.
		Application.requestedLevel = -1;
		// Index 0 is "Menu" and index 3 is "Level3".
		Application.loadedLevelName = index == 0 ? "Menu" : "Level" + index;
		objects.Clear ();
		started.Clear ();
		if (index == 0)
			BuildMenu ();
		else
			BuildLevel (index);
		// Every Awake runs before any Start. Objects that are inactive at this point get no Awake
		// here.
		Each ("Awake");
		StartPending ();
	}

	void StartPending () {
		foreach (MonoBehaviour c in Active<MonoBehaviour> ())
			if (started.Add (c))
				Call (c, "Start");
	}

	void Each (string method) {
		foreach (MonoBehaviour c in Active<MonoBehaviour> ())
			Call (c, method);
	}

	// The components of active objects, taken before any of them is called.
	List<T> Active<T> () {
		// Only each object's own activeSelf counts: a child of an inactive object still runs, and
		// the enabled flag is not checked.
		return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<T> ()).ToList ();
	}

	// A piece of the level's geometry, which only the commands name.
	static GameObject Tagged (string tag) {
		// The piece is not added to objects, so no pass calls it and show never lists it.
		return new GameObject (tag) { tag = tag };
	}

	void Send (string method, object arg) {
		// Only the Player's scripts receive collisions and triggers; in the menu there is no
		// Player, and Find returns null.
		foreach (MonoBehaviour c in Find ("Player").components.OfType<MonoBehaviour> ())
			Call (c, method, arg);
	}

	static void Call (MonoBehaviour c, string method, params object[] args) {
		// Private handlers such as Start are found as well; a method that is absent is simply
		// skipped, but one with a different parameter count throws.
		c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, args);
	}

	// What the screen and the Inspector would show of the object.
	void Show (GameObject o) {
		output.WriteLine (o.name + (o.activeSelf ? " active " : " inactive ") + o.transform.position + " " + o.transform.rotation);
		foreach (Component c in o.components) {
			// A script lists only the public int, float and bool fields it declares itself, such
			// as gameTime=0; Transform, Collider and other types give null and are left out.
			string state = c switch {
				Text t => "\"" + t.text + "\"" + (t.enabled ? " enabled" : " disabled"),
				Image i => i.enabled ? "on" : "off",
				AudioSource a => a.isPlaying ? "playing" : "stopped",
				Rigidbody r => "velocity " + r.velocity,
				MonoBehaviour => string.Join (" ", c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
					.Where (f => f.FieldType == typeof (int) || f.FieldType == typeof (float) || f.FieldType == typeof (bool))
					.Select (f => f.Name + "=" + Convert.ToString (f.GetValue (c), CultureInfo.InvariantCulture))),
				_ => null
			};
			if (state != null)
				output.WriteLine ("  " + c.GetType ().Name + " " + state);
		}
	}

	GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject (name);
		// The parent only links transforms; the child's active flag is set on its own and stays
		// independent of the parent's.
		o.transform.parent = parent?.transform;
		o.SetActive (active);
		objects.Add (o);
		return o;
	}

	GameObject Label (string name, string text, GameObject parent) {
		GameObject o = Make (name, parent);
		o.AddComponent<Text> ().text = text;
		return o;
	}

	GameObject Button (string name, GameObject parent, bool on) {
		GameObject o = Make (name, parent);
		o.AddComponent<Image> ().enabled = on;
		return o;
	}

	// The spellings PlayerDataSave uses.
	static string UnlockKey (int level) {
		// Levels 1 to 4 use the first spelling, so 4 gives "odblokowanieLevel4" while 5 gives
		// "odblokowanylevel5".
		return (level <= 4 ? "odblokowanieLevel" : "odblokowanylevel") + level;
	}

	void BuildMenu () {
		Make ("Data").AddComponent<PlayerDataSave> ();
		// The loading image starts inactive until SceenLoad shows it.
		Make ("Menu").AddComponent<SceenLoad> ().loadingImage = Make ("Loading", null, false);
		// The camera starts at the start mount; setMount can move it to the other one, which is
		// turned 90 degrees.
		Transform start = Make ("MountStart").transform, levels = Make ("MountLevels").transform;
		start.position = new Vector3 (0, 2, -10);
		levels.position = new Vector3 (10, 2, 0);
		levels.rotation = Quaternion.Euler (new Vector3 (0, -90, 0));
		Make ("Camera").AddComponent<Kamera> ().currentMount = start;
		Make ("Planet").AddComponent<PlanetRotation> ();
		// Each of the six levels carries its four scripts on one object, and their keys are
		// numbered with it, so level 2 reads "TimeLevel2".
		for (int n = 1; n <= 6; n++) {
			// The statistics panel starts inactive, and its three labels are its children.
			GameObject level = Make ("Level" + n), info = Make ("Info" + n, null, false);
			SprawdzanieCzyOdblokowanoPoziom unlock = level.AddComponent<SprawdzanieCzyOdblokowanoPoziom> ();
			unlock.odblo = UnlockKey (n);
			unlock.buttonPlay = Make ("Play" + n);
			unlock.buttonodblokowania = Make ("Locked" + n);
			WyswietlanieNajlepszegoCzasu best = level.AddComponent<WyswietlanieNajlepszegoCzasu> ();
			best.besttime = Label ("BestTime" + n, "", null);
			best.czasgry = "TimeLevel" + n;
			level.AddComponent<ShowinfoStat> ().panelinfostat = info;
			InfoStat stat = level.AddComponent<InfoStat> ();
			stat.jumplevelsave = "TotalJumpLevel" + n;
			stat.leftrightlevelsave = "TotalLewoPrawoLevel" + n;
			stat.totalattemptlevelsave = "TotalProbyLevel" + n;
			stat.totalJump = Label ("Jumps" + n, "", info);
			stat.totalLeftRight = Label ("Clicks" + n, "", info);
			stat.totalAttempt = Label ("Attempts" + n, "", info);
		}
	}

	void BuildLevel (int n) {
		// Made in this order, so the Player's scripts are called before those of every other
		// object in each pass.
		GameObject player = Make ("Player"), music = Make ("Music"), canvas = Make ("Canvas"), table = Make ("Table"), panel = Make ("Panel");
		player.transform.position = new Vector3 (0, 0, -3);
		player.AddComponent<Rigidbody> ();
		music.AddComponent<AudioSource> ();
		canvas.AddComponent<TouchButton> ().playerobject = player;
		GameObject start = Button ("Start", canvas, true);
		Label ("StartLabel", "Start", start);

		PlayerControl control = player.AddComponent<PlayerControl> ();
		control.tabelaStatystyk = table;
		control.canvas = canvas;
		control.attemptScreenStart = Label ("Attempt", "Attempt 1", canvas);
		control.colisionEndMapaLevel = "Finish";
		// Finishing level n unlocks level n + 1, so level 4 writes "odblokowanylevel5".
		control.saveOdblokowanieLevel = UnlockKey (n + 1);
		control.saveTotalProbyLevel = "TotalProbyLevel" + n;
		control.saveTotalJump = "TotalJumpLevel" + n;
		control.saveTotalLewoPrawo = "TotalLewoPrawoLevel" + n;
		control.saveTimeLevel = "TimeLevel" + n;
		// The starting value: 2 on levels 3 and 4 and 0 elsewhere, which is also what an enemy hit
		// restores in the J11 tests.
		control.normalnyStyl = n == 3 || n == 4 ? 2 : 0;
		control.jumpForce = 500;
		control.gravityJump = -30;
		control.flapVector = new Vector3 (0, 3, 0);
		control.gravityFlap = new Vector3 (0, -15, 0);
		player.AddComponent<ChangeMusic> ().objectZmuza = music;
		SterowanieEkranemGryStart screen = player.AddComponent<SterowanieEkranemGryStart> ();
		screen.przyciskWLewo = Button ("Left", canvas, false);
		screen.przyciskWPrawo = Button ("Right", canvas, false);
		screen.przyciskJump = Button ("Jump", canvas, false);
		screen.przyciskStart = start;
		screen.textAttempt = control.attemptScreenStart;

		// The panel waits above the screen until the finish slides it down.
		panel.transform.position = new Vector3 (0, Screen.height * 1.5f, 0);
		TabelaStatystyk stats = table.AddComponent<TabelaStatystyk> ();
		stats.canvas = canvas;
		stats.player = player;
		stats.canvasTextJump = Label ("TableJump", "", panel);
		stats.canvasTextCzasGry = Label ("TableTime", "", panel);
		stats.canvasTextLewoPrawo = Label ("TableClicks", "", panel);
		stats.canvasTextAttempt = Label ("TableAttempt", "", panel);
		stats.tabelaStatystyk_Panel = panel;
		table.AddComponent<ZamianaFloatNaCzas> ();

		// A level's loader is named "Loader", unlike the menu's "Menu", and it is the one that
		// ExitSceen and LoadScene 0 are sent to.
		Make ("Loader").AddComponent<SceenLoad> ().loadingImage = Make ("Loading", null, false);
		CameraMove camera = Make ("Camera").AddComponent<CameraMove> ();
		camera.player = player;
		camera.transform.position = new Vector3 (0, 3, -10);
		PlaneMove plane = Make ("Plane").AddComponent<PlaneMove> ();
		plane.player = player;
		plane.transform.position = new Vector3 (0, -1, -3);
		Make ("Ball").AddComponent<Wybuchajacakula> ().player = player;
		Make ("Hammer").AddComponent<HamerMove> ();
		Make ("Gear").AddComponent<RotationGear> ();
		Make ("Stats").AddComponent<Statystyki> ();
	}
}
