// One test a job of ../shared/jobs.md, each run through the example host as the program joins the
// scripts, with the cases that the job's rules and branches rest on beside it.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test feeds the host the same commands a user would type, then reads back object states,
/// PlayerPrefs and the host's output.
/// </summary>
public class JobTests {

	readonly StringWriter output = new StringWriter ();
	Host host;

	public JobTests () {
		// PlayerPrefs is static and backed by a file, so each test starts from empty settings.
		PlayerPrefs.DeleteAll ();
	}

	void Run (params string[] commands) {
		// The host is made on the first Run, so a test can seed PlayerPrefs before the menu's
		// Awake and Start read them; later Runs reuse the same scene.
		host ??= new Host (output);
		foreach (string command in commands)
			host.Execute (command);
	}

	/// <summary>
	/// The first object with that name is used, and then its first component of type T.
	/// </summary>
	T Get<T> (string name) where T : class {
		return host.Find (name).GetComponent<T> ();
	}

	string TextOf (string name) {
		return Get<Text> (name).text;
	}

	bool Active (string name) {
		return host.Find (name).activeSelf;
	}

	PlayerControl Player { get { return Get<PlayerControl> ("Player"); } }

	Vector3 Velocity { get { return Get<Rigidbody> ("Player").velocity; } }

	[Fact]
	public void J1_FirstLaunchSeedsOnlyMissingKeys () {
		// A key already present must survive the seeding done at first launch.
		PlayerPrefs.SetInt ("TotalJumpLevel2", 7);
		Run ();
		Assert.Equal (1, PlayerPrefs.GetInt ("odblokowanieLevel1"));
		Assert.True (PlayerPrefs.HasKey ("odblokowanylevel5"));
		Assert.Equal (0, PlayerPrefs.GetInt ("odblokowanylevel6"));
		Assert.Equal (1000.5f, PlayerPrefs.GetFloat ("TimeLevel6"));
		Assert.True (PlayerPrefs.HasKey ("TotalProbyLevel3"));
		Assert.True (PlayerPrefs.HasKey ("TotalLewoPrawoLevel4"));
		Assert.Equal (7, PlayerPrefs.GetInt ("TotalJumpLevel2"));
	}

	[Fact]
	public void J2_LevelSelectShowsPlayOrLocked () {
		// Two is neither 0 nor 1, the case that leaves both buttons as they were.
		PlayerPrefs.SetInt ("odblokowanieLevel3", 2);
		Run ();
		Assert.True (Active ("Play1"));
		Assert.False (Active ("Locked1"));
		Assert.False (Active ("Play2"));
		Assert.True (Active ("Locked2"));
		// A value other than 0 or 1 leaves both buttons as the scene had them.
		Assert.True (Active ("Play3"));
		Assert.True (Active ("Locked3"));
	}

	[Fact]
	public void J3_BestTimeShowsDefaultAsZeroElseStoredTime () {
		// 75.456 seconds is 1 minute and 15 seconds, and the hundredths 45.6 are floored to 45,
		// giving "1:15.45".
		PlayerPrefs.SetFloat ("TimeLevel2", 75.456f);
		Run ();
		Assert.Equal ("Best Time: 0:00.00", TextOf ("BestTime1"));
		Assert.Equal ("Best Time: 1:15.45", TextOf ("BestTime2"));
	}

	[Fact]
	public void J4_StatisticsPanelTogglesAndShowsTotals () {
		PlayerPrefs.SetInt ("TotalJumpLevel2", 4);
		PlayerPrefs.SetInt ("TotalLewoPrawoLevel2", 9);
		PlayerPrefs.SetInt ("TotalProbyLevel2", 3);
		Run ("Level2 showInfoStatPanel");
		Assert.True (Active ("Info2"));
		Assert.Equal ("Total Jump: 4", TextOf ("Jumps2"));
		Assert.Equal ("Total Click: 9", TextOf ("Clicks2"));
		Assert.Equal ("Total Attempt: 3", TextOf ("Attempts2"));
		Run ("Level2 hiddenInfoStatPanel");
		Assert.False (Active ("Info2"));
	}

	[Fact]
	public void J5_MenuCameraEasesTowardItsMount () {
		// From the origin, one frame brings z to -1 of the start mount's -10; after 200 more
		// frames the camera sits at the other mount.
		Run ("frames 1");
		Assert.Equal (-1f, host.Find ("Camera").transform.position.z, 3);
		Run ("Camera setMount MountLevels", "frames 200");
		Transform camera = host.Find ("Camera").transform, mount = host.Find ("MountLevels").transform;
		Assert.Equal (10f, camera.position.x, 3);
		Assert.Equal (mount.rotation.y, camera.rotation.y, 3);
		Assert.Equal (mount.rotation.w, camera.rotation.w, 3);
	}

	[Fact]
	public void J6_LoadSceneShowsLoadingThenLoadsAndExitQuits () {
		// The loading image shows at once, but the scene changes only at the end of the next
		// frame.
		Run ("Menu LoadScene 4");
		Assert.True (Active ("Loading"));
		Run ("frames 1");
		Assert.Equal ("Level4", Application.loadedLevelName);
		Assert.NotNull (host.Find ("Player"));
		Run ("Loader ExitSceen");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void J7_StartCountsTheAttemptAndShowsTheControls () {
		// Before startMapa, ten frames leave the game time at 0; afterwards 50 frames of 0.02 add
		// one second.
		Run ("Menu LoadScene 1", "frames 1", "frames 10");
		Assert.Equal (0f, Player.gameTime);
		Run ("Player startMapa", "frames 50");
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalProbyLevel1"));
		Assert.True (Get<AudioSource> ("Music").isPlaying);
		Assert.True (Get<Image> ("Left").enabled);
		Assert.True (Get<Image> ("Right").enabled);
		Assert.False (Get<Image> ("Start").enabled);
		Assert.False (Get<Text> ("StartLabel").enabled);
		Assert.False (Get<Text> ("Attempt").enabled);
		Assert.False (Get<Image> ("Jump").enabled);
		Assert.Equal (1f, Player.gameTime, 3);
		Assert.True (host.Find ("Player").transform.position.z > 3);
	}

	[Fact]
	public void J8_SteeringCountsPressesAndCapsSpeed () {
		// The cap is checked on the whole velocity, after 100 frames of holding left.
		Run ("Menu LoadScene 1", "frames 1", "Player startMapa", "Canvas LewoTrue", "frames 100");
		Assert.Equal (-1f, Player.prawoLewo);
		Assert.True (Velocity.x < 0);
		Assert.True (Velocity.magnitude <= Player.maxSpeed + 1e-3f);
		// Left and then right is two presses; releasing right sets the direction back to 0.
		Run ("Canvas LewoFalse", "Canvas PrawoTrue", "frames 5");
		Assert.Equal (1f, Player.prawoLewo);
		Run ("Canvas PrawoFalse", "frames 1");
		Assert.Equal (0f, Player.prawoLewo);
		Assert.Equal (2, Get<TouchButton> ("Canvas").ilelewoprawo);
	}

	[Fact]
	public void J9_FlappyFallsAndFlapsWhileLeftIsHeld () {
		// Ten frames of flap gravity, -15 × 0.02 each, give -3; holding left then adds 3 once
		// while gravity acts twice more, -0.6.
		Run ("Menu LoadScene 1", "frames 1", "Player startMapa", "enter PortalToFlappy", "frames 10");
		Assert.Equal (1, Player.normalnyStyl);
		Assert.Equal (-3f, Velocity.y, 3);
		Run ("Canvas LewoTrue", "frames 2");
		Assert.Equal (-3.6f + 3f, Velocity.y, 3);
	}

	[Fact]
	public void J10_JumpOnlyAfterStartAndOnGround () {
		// Level 3 before startMapa ignores a jump, yet the press still counts, which is why
		// ilejump ends at 2.
		Run ("Menu LoadScene 3", "frames 1", "Canvas JumpTrue", "frames 2");
		Assert.Equal (0f, Velocity.y);
		// The ground is left before jumping, so the jump must not happen.
		Run ("Canvas JumpFalse", "Player startMapa", "hit Ground", "leave Ground", "Canvas JumpTrue", "frames 2");
		// Off the ground only gravityJump acts: -30 a second, twice.
		Assert.Equal (-1.2f, Velocity.y, 3);
		// Onto one ground piece, then onto the next before leaving the first: still on the ground.
		Run ("hit Ground", "hit Ground", "leave Ground", "frames 1", "Canvas JumpFalse");
		Assert.True (Velocity.y > 5);
		Assert.Equal (2, Get<TouchButton> ("Canvas").ilejump);
		Run ("enter PortalToNormal");
		Assert.Equal (0, Player.normalnyStyl);
	}

	[Fact]
	public void J11_EnemyHitResetsTheAttempt () {
		// Level 3 starts in mode 2; PortalToNormal switches to 0, in which the Jump button shows
		// once steering starts.
		Run ("Menu LoadScene 3", "frames 1", "Player startMapa", "enter PortalToNormal", "Canvas PrawoTrue", "frames 30");
		Assert.True (Get<Image> ("Jump").enabled);
		Run ("hit Enemy");
		Assert.False (Get<Image> ("Left").enabled);
		Assert.False (Get<Image> ("Jump").enabled);
		Assert.True (Get<Image> ("Start").enabled);
		Assert.True (Get<Text> ("StartLabel").enabled);
		// Compared as text because this Vector3 has no equality of its own; ToString rounds to two
		// places.
		Assert.Equal (new Vector3 (0, 0, -3).ToString (), host.Find ("Player").transform.position.ToString ());
		Assert.Equal (0f, Velocity.magnitude);
		Assert.Equal (0f, Player.gameTime);
		Assert.False (Get<AudioSource> ("Music").isPlaying);
		Assert.Equal (2, Player.normalnyStyl);
		Assert.Equal ("Attempt 2", TextOf ("Attempt"));
		// After the reset the player stays at z -3 until started again.
		Run ("frames 10");
		Assert.Equal (-3f, host.Find ("Player").transform.position.z);
	}

	[Fact]
	public void J11_EnemyHitPutsLevel1BackInNormalMode () {
		// Even after PortalToJump, level 1 returns to mode 0.
		Run ("Menu LoadScene 1", "frames 1", "Player startMapa", "enter PortalToJump", "hit Enemy");
		Assert.Equal (0, Player.normalnyStyl);
	}

	[Fact]
	public void J12_FinishFillsTheTableUnlocksAndStoresABetterTime () {
		Run ("Menu LoadScene 2", "frames 1", "Player startMapa", "Canvas LewoTrue", "Canvas LewoFalse", "Canvas JumpTrue", "frames 50", "hit Finish", "frames 10");
		float time = Player.gameTime;
		Assert.Equal ("Jump: 1", TextOf ("TableJump"));
		// 50 frames of 0.02 add up to just under a second, and the hundredths are floored.
		Assert.Equal ("Time: 0:00.99", TextOf ("TableTime"));
		Assert.Equal ("Click Left and Right: 1", TextOf ("TableClicks"));
		Assert.Equal ("Attempt: 1", TextOf ("TableAttempt"));
		// Finishing level 2 unlocks level 3, and the new time is stored because no time was stored
		// before.
		Assert.Equal (1, PlayerPrefs.GetInt ("odblokowanieLevel3"));
		Assert.Equal (time, PlayerPrefs.GetFloat ("TimeLevel2"));
		Run ("frames 300");
		float y = host.Find ("Panel").transform.position.y;
		// After 300 frames the panel has slid from 900 down to within 4 of half the screen, 300.
		Assert.InRange (y, Screen.height / 2 - 4, Screen.height / 2);
	}

	[Fact]
	public void J12_SlowerFinishKeepsTheBestTime () {
		// 0.5 seconds beats the run of about one second, so it stays.
		PlayerPrefs.SetFloat ("TimeLevel1", 0.5f);
		Run ("Menu LoadScene 1", "frames 1", "Player startMapa", "frames 50", "hit Finish");
		Assert.Equal (0.5f, PlayerPrefs.GetFloat ("TimeLevel1"));
	}

	[Fact]
	public void J13_StoreTotalsAddsTheSessionCounters () {
		PlayerPrefs.SetInt ("TotalJumpLevel5", 10);
		// Without startMapa the presses still count: 10 stored jumps plus 1 gives 11, and left and
		// right give 2.
		Run ("Menu LoadScene 5", "frames 1", "Canvas JumpTrue", "Canvas PrawoTrue", "Canvas LewoTrue", "Player DodajIloscSkokowIklikniec", "Loader LoadScene 0", "frames 1");
		Assert.Equal (11, PlayerPrefs.GetInt ("TotalJumpLevel5"));
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalLewoPrawoLevel5"));
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void J14_FollowersTrackThePlayer () {
		Run ("Menu LoadScene 1", "frames 1", "Player startMapa", "Canvas PrawoTrue", "frames 40");
		Vector3 player = host.Find ("Player").transform.position;
		Assert.True (player.x > 0);
		// The camera keeps an offset of (0, 3, -7) from the player; the plane stays at y -1, and
		// the ball sits on the player.
		Assert.Equal ((player + new Vector3 (0, 3, -7)).ToString (), host.Find ("Camera").transform.position.ToString ());
		Assert.Equal (new Vector3 (player.x, -1, player.z).ToString (), host.Find ("Plane").transform.position.ToString ());
		Assert.Equal (player.ToString (), host.Find ("Ball").transform.position.ToString ());
	}

	[Fact]
	public void J15_SceneryTurns () {
		Run ("frames 50");
		// A turn of 5 degrees about y makes the rotation's y sin(2.5°), here after 50 frames.
		Assert.Equal (Math.Sin (5 * Math.PI / 360), host.Find ("Planet").transform.rotation.y, 3);
		// The first of the 11 frames is still the menu's, so the level runs ten: the hammer turns
		// -15 degrees and the gear 50.
		Run ("Menu LoadScene 1", "frames 11");
		Assert.Equal (Math.Sin (-15 * Math.PI / 360), host.Find ("Hammer").transform.rotation.x, 3);
		Assert.Equal (Math.Sin (50 * Math.PI / 360), host.Find ("Gear").transform.rotation.z, 3);
		Get<HamerMove> ("Hammer").lewo = false;
		// With lewo false, twenty frames take the hammer from -15 to +15 degrees.
		Run ("frames 20");
		Assert.Equal (Math.Sin (15 * Math.PI / 360), host.Find ("Hammer").transform.rotation.x, 3);
	}

	[Fact]
	public void J16_SessionTimeAddsEachFrame () {
		// The first frame belongs to the menu, and 3100 level frames of 0.02 make 62 seconds,
		// which prints as "1:02".
		Run ("Menu LoadScene 6", "frames 3101", "Stats getTime");
		Assert.EndsWith ("1:02" + Environment.NewLine, output.ToString ());
	}
}
