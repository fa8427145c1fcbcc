/*
 * Each test drives the host's commands and checks what they leave behind. The constructor wipes
 * PlayerPrefs, the quitting flag and the scripts' static flags, then captures console output,
 * which Ads and the text assertions read. Fly starts the host and sends the menu script button
 * messages, ending in scene 2. Obj, Active and Text search Engine.objects by name, so they also
 * reach inactive objects that GameObject.Find would miss. The engine, the scripts' statics and
 * Console.Out are all process-wide, so the tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/JOBS.md, then the rules they rest on; each from the host's start,
/// with the host's commands. The scripts' statics outlive a scene, so each test begins as a new run.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Console.SetOut is global, so this writer collects every line the scripts and the engine
	/// print during the test.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every one. Engine.Load
	/// clears only objects, not the scripts' statics or the preferences.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Engine.quitting = false;
		menu.main_window = gui_menu.main_window = true;
		menu.level_window = gui_menu.level_window = gui_menu.isQuit = false;
		menu.takeOffMode = menu.landingMode = menu.midAirMode = false;
		test.checkPointClear = 0;
		test.isLevelClear = false;
		Console.SetOut(output);
	}

	static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Command(command);
	}

	/// <summary>Scene 2, reached through the menu's buttons.</summary>
	static void Fly(params string[] menuButtons)
	{
		// Start's frame loop follows the splash scene's request to load, so this returns with the
		// menu loaded and started. A level button then queues scene 2, and Frames runs its first
		// frame in the same command.
		Host.Start(false);
		foreach (string button in menuButtons)
			Run("send menu " + button);
	}

	/// <summary>
	/// First throws when no object has the name, which fails the test at the lookup.
	/// </summary>
	static GameObject Obj(string name) => Engine.objects.First(o => o.name == name);
	static bool Active(string name) => Obj(name).activeInHierarchy;
	static string Text(string name) => Obj(name).GetComponent<Text>().text;
	static Throttle Lever => Obj("Throttle").GetComponent<Throttle>();
	/// <summary>
	/// Counts the lines that HZInterstitialAd.show prints; a show prints only after the ads were
	/// started and an ad was fetched for the tag.
	/// </summary>
	int Ads => Regex.Matches(output.ToString(), "interstitial ad shown").Count;

	[Fact]
	public void SplashDrawsItsImageAndLoadsTheMenu()
	{
		Host.Start(false);
		// Start has already moved on to scene 1, so the splash is reloaded here. Its one frame
		// draws the image and requests scene 1, which makes Frame return true and load it.
		Engine.Load(0);
		Assert.True(Engine.Frame());
		Assert.Contains("texture splashImg 0 0 1000 600", Engine.drawn);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuStartShowsTheRootPanelAndFollowsMusicAndSound()
	{
		// "maybe" is neither True nor False, and the menu's start stores True in its place, as the
		// next assertion shows.
		PlayerPrefs.SetString("MusicOn", "maybe");
		PlayerPrefs.SetString("SoundOn", "False");
		Host.Start(false);
		Assert.True(Active("rootPanel"));
		Assert.False(Active("quitDg") || Active("modes") || Active("level_meuTakeOff"));
		Assert.Equal(("True", "False", "True"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn"), PlayerPrefs.GetString("buttonOnFirstTime")));
		Assert.False(Active("AudioListener"));
		// Changed after Start, so the one frame below shows that the menu re-reads both
		// preferences each frame: its music mutes and the listener comes back.
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.SetString("SoundOn", "True");
		Run("frames 1");
		Assert.True(Obj("menu").GetComponent<AudioSource>().mute);
		Assert.True(Active("AudioListener"));
	}

	[Fact]
	public void EscapeTogglesTheQuitDialogAndItsButtonsCloseOrQuit()
	{
		Host.Start(false);
		Run("key Escape");
		Assert.True(Active("quitDg"));
		Run("key Escape");
		Assert.False(Active("quitDg"));
		// Escape opens the dialog, and the no button closes it again.
		Run("key Escape", "send menu noButtonMethod");
		Assert.False(Active("quitDg"));
		// With the modes showing, Escape does not open the quit dialog.
		Run("send menu playButtonMethod", "key Escape");
		Assert.False(Active("quitDg"));
		Run("send menu yesButtonMethod");
		Assert.True(Engine.quitting);
	}

	[Fact]
	public void PlayShowsTheModesAndBackReturnsToTheMainWindow()
	{
		Host.Start(false);
		Run("send menu playButtonMethod");
		Assert.False(Active("rootPanel"));
		Assert.True(Active("modes"));
		// Points are counted from the top left, so this click lands at the lower left of the 1000
		// × 600 screen, where the modes screen draws its back button.
		Run("click 50 550");
		Assert.True(Active("rootPanel"));
		Assert.False(Active("modes"));
		Assert.True(menu.main_window);
	}

	[Fact]
	public void AModeShowsTheLevelMenuWithItsOwnLocks()
	{
		// Two landing levels cleared: l_lock2 and l_lock3 hide, while l_lock4 and l_lock5 stay.
		// The take-off locks stay out of sight under the hidden allLocks.
		PlayerPrefs.SetInt("levelCleared_landing", 2);
		Host.Start(false);
		Run("send menu playButtonMethod", "send menu landingButtonMethod");
		Assert.True(Active("level_meuTakeOff"));
		Assert.False(Active("modes") || Active("allLocks"));
		Assert.Equal(new[] { false, false, true, true }, new[] { "l_lock2", "l_lock3", "l_lock4", "l_lock5" }.Select(Active));
		Assert.Equal("landingMode", PlayerPrefs.GetString("Mode"));
	}

	[Fact]
	public void ALevelButtonSavesItsNumberAndFliesTheMode()
	{
		Fly("takeOffButtonMethod", "level3ButtonMethod");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("levelNo"));
		Assert.True(menu.takeOffMode && !menu.landingMode && !menu.midAirMode);
		Assert.True(Active("level3"));
		// A second Fly starts over without the constructor's reset, so the landing button must
		// clear the take-off flag itself.
		Fly("landingButtonMethod", "level1");
		Assert.True(menu.landingMode && !menu.takeOffMode);
		Assert.True(Active("l_level1"));
	}

	[Fact]
	public void MidAirFliesTheMidAirLevel()
	{
		Fly("m_LandingButtonMethod");
		Assert.Equal("m_landingMode", PlayerPrefs.GetString("Mode"));
		Assert.True(menu.midAirMode && !menu.landingMode && !menu.takeOffMode);
		Assert.True(Active("m_level"));
		Assert.Equal("0 /10", Text("counterText"));
	}

	[Fact]
	public void SettingsToggleMusicSoundAndOneOfTheTwoControls()
	{
		Host.Start(false);
		// The settings screen is drawn with OnGUI buttons: music at (300, 240), sound at (600,
		// 240), tilt at (600, 400), buttons at (300, 400) and back at (800, 120).
		Run("send menu settingButtonMethod", "click 300 240", "click 600 240");
		Assert.Equal(("False", "False"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
		Run("click 600 400");
		Assert.Equal(("True", "False"), (PlayerPrefs.GetString("tiltOn"), PlayerPrefs.GetString("buttonOn")));
		Run("click 300 400");
		Assert.Equal(("False", "True"), (PlayerPrefs.GetString("tiltOn"), PlayerPrefs.GetString("buttonOn")));
		Run("click 800 120");
		Assert.True(Active("rootPanel"));
		// Once back on the root panel, nothing is drawn through GUI at all.
		Assert.Empty(Engine.drawn);
	}

	[Fact]
	public void HelpOpensTheScreenOfTheControlsAndBackClosesIt()
	{
		PlayerPrefs.SetString("tiltOn", "True");
		Host.Start(false);
		Run("send menu helpButtonMethod");
		Assert.Contains("texture helpScreenTilt 0 0 1000 600", Engine.drawn);
		// The back click closes the help screen, so the next frame draws nothing.
		Run("click 50 550");
		Assert.Empty(Engine.drawn);
		PlayerPrefs.SetString("tiltOn", "False");
		Run("send menu helpButtonMethod");
		Assert.Contains("texture helpScreen 0 0 1000 600", Engine.drawn);
	}

	[Fact]
	public void MoreGamesOpensTheStorePage()
	{
		Host.Start(false);
		Run("send menu moreButtonMethod");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Games", output.ToString());
	}

	[Fact]
	public void ShareSharesTheGamesPage()
	{
		Host.Start(false);
		Run("send menu shareButtonMethod");
		Assert.Contains("share: Airplane Real Pilot Simulator https://play.google.com/store/apps/details?id=com.examplegames.arp.simultaor", output.ToString());
	}

	[Fact]
	public void TheMenuStartsTheAdsThatALevelClearShows()
	{
		Fly("takeOffButtonMethod", "level1");
		// The checkpoint clears level1, and the single ad it shows proves that the menu started
		// and fetched the ads before scene 2 loaded.
		Run("send level1_CheckPoint OnTriggerEnter Example");
		Assert.Equal(1, Ads);
	}

	[Fact]
	public void KeyADeletesTheProgress()
	{
		PlayerPrefs.SetInt("levelCleared_takeOff", 3);
		PlayerPrefs.SetInt("levelCleared_landing", 2);
		Host.Start(false);
		Run("key A");
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("levelCleared_takeOff"), PlayerPrefs.GetInt("levelCleared_landing")));
	}

	[Fact]
	public void GuiMenuMissionsListGoesBackOrFliesTheMission()
	{
		Host.Start(true);
		// The gui_menu draws everything in OnGUI, so its state is checked through Engine.drawn
		// rather than object activity.
		Run("click 500 500");
		Assert.Contains("texture texmission 350 18 300 72", Engine.drawn);
		Run("click 50 30");
		Assert.Contains("texture texTitle 100 48 800 150", Engine.drawn);
		Run("click 500 500", "click 500 300");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(menu.landingMode && !menu.takeOffMode && !menu.midAirMode);
		// Choosing a mission sets landing mode, and the throttle lever starts at -88 in that
		// scene.
		Assert.Equal(-88, Lever.position.y);
	}

	[Fact]
	public void GuiMenuSettingsAndHelp()
	{
		Host.Start(true);
		// Opens the settings, then toggles music, sound and tilt; the next lines check both the
		// preferences and their effect on the menu's audio.
		Run("click 800 300", "click 300 230", "click 600 230", "click 620 400");
		Assert.Equal(("False", "False", "True"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn"), PlayerPrefs.GetString("tiltOn")));
		Assert.True(Obj("gui_menu").GetComponent<AudioSource>().mute);
		Assert.False(Active("AudioListener"));
		Run("click 800 120", "click 900 300");
		Assert.Contains("texture helpscreen_tilt 0 0 1000 600", Engine.drawn);
		Run("click 900 30");
		Assert.Contains("texture texTitle 100 48 800 150", Engine.drawn);
	}

	[Fact]
	public void GuiMenuEscapeLeavesTheMissionsOrTogglesTheQuitPrompt()
	{
		Host.Start(true);
		// Escape from the missions list returns to the main window without raising the quit
		// prompt; a second Escape shows the prompt.
		Run("click 500 500", "key Escape");
		Assert.True(gui_menu.main_window && !gui_menu.level_window && !gui_menu.isQuit);
		Run("key Escape");
		Assert.Contains("texture texQuit 250 180 500 253", Engine.drawn);
		Run("click 650 380");
		Assert.False(gui_menu.isQuit);
		Run("key Escape", "click 300 380");
		Assert.True(Engine.quitting);
	}

	[Theory]
	[InlineData("takeOffMode", 1, "level1", 1)]
	[InlineData("takeOffMode", 2, "level2", 3)]
	[InlineData("takeOffMode", 3, "level3", 5)]
	[InlineData("takeOffMode", 4, "level4", 6)]
	[InlineData("takeOffMode", 5, "level5", 8)]
	[InlineData("landingMode", 1, "l_level1", 1)]
	[InlineData("landingMode", 2, "l_level2", 2)]
	[InlineData("landingMode", 3, "l_level3", 4)]
	[InlineData("landingMode", 4, "l_level4", 6)]
	[InlineData("landingMode", 5, "l_level5", 10)]
	[InlineData("m_landingMode", 0, "m_level", 10)]
	[InlineData("", 1, null, 0)]
	public void LevelSetUpActivatesTheChosenLevelAndItsTarget(string mode, int levelNo, string level, int target)
	{
		Host.Start(false);
		PlayerPrefs.SetString("Mode", mode);
		PlayerPrefs.SetInt("levelNo", levelNo);
		// Only queues the load. The frame below runs the menu once more, then builds scene 2 and
		// runs its first frame.
		Application.LoadLevel(2);
		Run("frames 1");
		// The pattern matches level objects but not their checkpoints, since a checkpoint name has
		// a suffix after the optional digit. Levels are roots, so activeSelf is enough here.
		string[] levels = Engine.objects.Where(o => Regex.IsMatch(o.name, @"^(l_|m_)?level\d?$") && o.activeSelf).Select(o => o.name).ToArray();
		// An empty Mode activates no level, and its counter target is 0.
		Assert.Equal(level == null ? new string[0] : new[] { level }, levels);
		Assert.Equal("0 /" + target, Text("counterText"));
	}

	[Fact]
	public void HudShowsSpeedAndAltitude()
	{
		Fly("takeOffButtonMethod", "level1");
		// The velocity (30, 0, 40) has magnitude 50. Aircraft casts the height to int, so 120.7
		// shows as 120.
		Run("velocity Example 30 0 40", "position Example 0 120.7 0");
		Assert.Equal(("50", "120"), (Text("speed"), Text("altitude")));
	}

	[Fact]
	public void ACheckPointTurnsRedCountsOnceAndClearsTheLevel()
	{
		Fly("takeOffButtonMethod", "level1");
		Run("send level1_CheckPoint OnTriggerEnter Example");
		GameObject checkPoint = Obj("level1_CheckPoint");
		Assert.Equal(Color.red, checkPoint.GetComponent<Renderer>().material.color);
		Assert.False(checkPoint.collider.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("levelCleared_takeOff"));
		Assert.True(Active("levelClearMenu"));
		Assert.Equal("1 /1", Text("counterText"));
		// A cleared level stops time, so FixedUpdate is skipped until the time scale returns to 1.
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void LevelClearMenuNextRestartAndHome()
	{
		Fly("takeOffButtonMethod", "level1");
		// The method name nextButtoMethod is sent exactly as the script spells it.
		Run("send level1_CheckPoint OnTriggerEnter Example", "send levelManager nextButtoMethod");
		Assert.True(Active("level2"));
		Assert.Equal(1, Time.timeScale);
		Run("send level2_CheckPoint1 OnTriggerEnter Example", "send levelManager restartButtonMethod");
		Assert.True(Active("level2"));
		Assert.Equal("0 /3", Text("counterText"));
		Run("send levelManager homeButtonMethod");
		Assert.Equal(1, Application.loadedLevel);
		Fly("m_LandingButtonMethod");
		// The mid-air level has no next level: it prints a notice and stays on m_level.
		Run("send levelManager nextButtoMethod");
		Assert.Contains("more updates are coming soon", output.ToString());
		Assert.True(Active("m_level"));
	}

	[Fact]
	public void MidAirClearsAfterTenCheckPointsStoppedOnTheRunway()
	{
		Fly("m_LandingButtonMethod");
		// Ten checkpoints alone do not clear the mid-air level; it also needs the wheel's runway
		// contact and a frame after it.
		for (int n = 1; n <= 10; n++)
			Run("send m_level_CheckPoint" + n + " OnTriggerEnter Example");
		Assert.False(Active("levelClearMenu"));
		Run("send wheel OnCollisionEnter runway", "frames 1");
		Assert.True(Active("levelClearMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Ads);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartOrHomeLeaveIt()
	{
		Fly("takeOffButtonMethod", "level1");
		Run("send gui_gamePlay pauseButtonMethod");
		Assert.True(Active("pauseMenu") && !Active("pauseButton") && gui_gamePlay.IsPause);
		// Pausing stops time and shows one ad.
		Assert.Equal((0f, 1), (Time.timeScale, Ads));
		Run("key Escape");
		Assert.True(!Active("pauseMenu") && Active("pauseButton") && !gui_gamePlay.IsPause);
		Assert.Equal(1, Time.timeScale);
		Run("key Escape", "send gui_gamePlay restartButtonMethod");
		Assert.Equal((1f, false), (Time.timeScale, gui_gamePlay.IsPause));
		Assert.True(Active("level1"));
		Run("send gui_gamePlay homeButtonMethod");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FlightControlsAndSoundFollowTheSettings()
	{
		PlayerPrefs.SetString("tiltOn", "True");
		PlayerPrefs.SetString("SoundOn", "False");
		Fly("takeOffButtonMethod", "level1");
		Assert.True(Active("Tilt"));
		Assert.False(Active("JoyStick") || Active("LeftJoystick") || Active("joystickbg") || Active("AudioListener"));
		PlayerPrefs.SetString("tiltOn", "False");
		PlayerPrefs.SetString("buttonOn", "True");
		PlayerPrefs.SetString("SoundOn", "True");
		Fly("takeOffButtonMethod", "level1");
		Assert.False(Active("Tilt"));
		Assert.True(Active("JoyStick") && Active("LeftJoystick") && Active("joystickbg") && Active("AudioListener"));
	}

	[Theory]
	[InlineData("OnCollisionEnter Example")]
	[InlineData("OnTriggerEnter building")]
	public void TouchingTheGroundEndsTheRoundWithOneAd(string contact)
	{
		Fly("takeOffButtonMethod", "level1");
		// The contact is sent twice, yet only one ad shows. In the frame after the contact,
		// Aircraft deactivates the plane, so GameObject.Find, which sees only active objects,
		// returns null.
		Run("send ground " + contact, "send ground " + contact);
		Assert.True(collision.IsGameOver);
		Assert.Null(GameObject.Find("Example"));
		Assert.True(Active("gameOverDg"));
		Assert.False(Active("Control"));
		Assert.Equal(1, Ads);
	}

	[Fact]
	public void ABuildingEndsTheRoundOnlyForLayerEightButEveryHitShowsAnAd()
	{
		Fly("takeOffButtonMethod", "level1");
		// A hit from the ground object, on layer 0, leaves the round running but still shows an
		// ad. The plane's hit then ends the round with a second ad.
		Run("send building OnCollisionEnter ground");
		Assert.False(collision.IsGameOver);
		Assert.True(Active("Example"));
		Run("send building OnCollisionEnter Example");
		Assert.True(collision.IsGameOver);
		Assert.True(Active("gameOverDg"));
		Assert.Equal(2, Ads);
	}

	[Theory]
	[InlineData(420, 405, -15)]
	[InlineData(100, 360, 5)]
	[InlineData(580, 510, 5)]
	public void TheThrottleLeverFollowsATouchWithinItsBand(int y, int gearY, int positionY)
	{
		Fly("takeOffButtonMethod", "level1");
		// Touch y is counted from the top and Engine.Finger flips it. A finger down at 440 that
		// moves to 420 puts the lever at -15 and the gear image at 405.
		Run("touch 850 440 began", "touch 850 " + y + " moved");
		Assert.Equal(positionY, Lever.position.y);
		Assert.Contains("texture gearTexture 815 " + gearY + " 120 42", Engine.drawn);
		// After the finger lifts, a new finger's move does not reach the lever, so the gear stays
		// where it was.
		Run("touch 850 " + y + " ended", "touch 850 300 moved");
		Assert.Contains("texture gearTexture 815 " + gearY + " 120 42", Engine.drawn);
		Run("send gui_gamePlay pauseButtonMethod");
		// While paused, the throttle draws no gear.
		Assert.DoesNotContain(Engine.drawn, d => d.StartsWith("texture gearTexture"));
	}

	[Fact]
	public void TheThrottleLeverKeepsItsFingerAndLetsGoWhenTheTouchIsCancelled()
	{
		Fly("takeOffButtonMethod", "level1");
		// Finger 1 lifts while finger 2 stays on the lever, which moves finger 2 from the second
		// place in the touch list to the first. The lever still follows finger 2 and reads -15.
		Run("touch 100 500 began 1", "touch 850 440 began 2", "touch 100 500 ended 1", "touch 850 420 moved 2");
		Assert.Equal(-15, Lever.position.y);
		// After the cancel, a new finger far from the lever leaves the gear at 405. No exception
		// is printed under Throttle's name, which Engine.Call would have done.
		Run("touch 850 420 canceled 2", "touch 850 100 began 3");
		Assert.Contains("texture gearTexture 815 405 120 42", Engine.drawn);
		Assert.DoesNotContain("Throttle:", output.ToString());
	}

	[Fact]
	public void BrakesShowOnTheRunwayAndRaiseDragWhileHeld()
	{
		Fly("takeOffButtonMethod", "level1");
		Assert.Equal("True", PlayerPrefs.GetString("BreakOn"));
		Assert.False(Active("brakeButton"));
		// The brake button shows only while the wheel touches the runway.
		Run("send wheel OnCollisionEnter runway");
		Assert.True(Active("brakeButton"));
		Rigidbody plane = Obj("Example").GetComponent<Rigidbody>();
		Run("send playGUIController OnEnter");
		// Drag goes from 0.055 to 0.155 in the frame after the press, stands at 5.055 sixty frames
		// later, and drops back to 0.055 on release.
		Assert.Equal(0.155f, plane.drag, 3);
		Run("frames 60");
		Assert.Equal(5.055f, plane.drag, 3);
		Run("send playGUIController OnExit");
		Assert.Equal(0.055f, plane.drag);
		Run("send wheel OnCollisionExit runway");
		Assert.False(Active("brakeButton"));
		// A ground hit ends the round, and that hides the brake button even while the wheel is
		// still on the runway.
		Run("send wheel OnCollisionEnter runway", "send ground OnCollisionEnter Example");
		Assert.False(Active("brakeButton"));
	}

	/// <summary>
	/// In these rows, 75 and 80 snap to 69, while 275 and 285 snap to 291; 60 and 100 stay as they
	/// are.
	/// </summary>
	[Theory]
	[InlineData(0, 75, 0, 69)]
	[InlineData(0, 285, 0, 291)]
	[InlineData(0, 100, 0, 100)]
	[InlineData(80, 0, 69, 0)]
	[InlineData(275, 0, 291, 0)]
	[InlineData(60, 0, 60, 0)]
	public void TiltOutsideTheBandsIsSnappedBack(float pitch, float roll, float expectedPitch, float expectedRoll)
	{
		Fly("takeOffButtonMethod", "level1");
		Obj("Example").transform.eulerAngles = new Vector3(pitch, 0, roll);
		Run("frames 1");
		Vector3 angles = Obj("Example").transform.eulerAngles;
		Assert.Equal((expectedPitch, expectedRoll), (angles.x, angles.z));
	}

	[Fact]
	public void TheArrowPointsAtItsTarget()
	{
		Fly("takeOffButtonMethod", "level1");
		// The arrow sits at the origin, so the direction is (10, 10, 0). Pitch is -atan2(10, 10) =
		// -45, which wraps to 315; yaw is atan2(10, 0) = 90.
		Run("position runway 10 10 0");
		Vector3 angles = Obj("arrow").transform.eulerAngles;
		Assert.Equal((315f, 90f), (angles.x, angles.y));
	}

	[Fact]
	public void TheNavAgentHeadsForItsTarget()
	{
		Fly("takeOffButtonMethod", "level1");
		Run("position Example 5 6 7");
		Assert.Equal(new Vector3(5, 6, 7), Obj("navAgent").GetComponent<NavMeshAgent>().destination);
	}

	[Fact]
	public void LeavingTheZoneWarnsThePlaneOnly()
	{
		Fly("takeOffButtonMethod", "level1");
		// The exit zone warns only when the plane leaves it, not when other objects do.
		Run("send exit1 OnTriggerExit ground");
		Assert.DoesNotContain("BARMUDA", output.ToString());
		Run("send exit1 OnTriggerExit Example");
		Assert.Contains("you are going to BARMUDA triangle go back", output.ToString());
	}

	[Fact]
	public void TheInsetKeepsItsPlaceOnScreen()
	{
		Fly("takeOffButtonMethod", "level1");
		Assert.Equal(new Rect(50, 528, 70, 42), Obj("poiotion").GetComponent<GUITexture>().pixelInset);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(3)]
	[InlineData(4)]
	public void ClearedLevelsUnlockTheNextInBothModes(int cleared)
	{
		PlayerPrefs.SetInt("levelCleared_takeOff", cleared);
		PlayerPrefs.SetInt("levelCleared_landing", cleared);
		Host.Start(false);
		// Lock n shows when nothing is cleared or when n > cleared + 1. For example, cleared 1
		// hides lock2 only, and cleared 3 leaves only lock5.
		bool[] shown = Enumerable.Range(2, 4).Select(n => cleared == 0 || n > cleared + 1).ToArray();
		Run("send menu takeOffButtonMethod");
		Assert.Equal(shown, new[] { "lock2", "lock3", "lock4", "lock5" }.Select(Active));
		Run("send menu landingButtonMethod");
		Assert.Equal(shown, new[] { "l_lock2", "l_lock3", "l_lock4", "l_lock5" }.Select(Active));
	}

	[Theory]
	[InlineData("takeOffButtonMethod", "level2ButtonMethod", "level2", 3, 1, 2)]
	[InlineData("takeOffButtonMethod", "level2ButtonMethod", "level2", 3, 0, 0)]
	[InlineData("takeOffButtonMethod", "level3ButtonMethod", "level3", 5, 2, 3)]
	[InlineData("takeOffButtonMethod", "level4ButtonMethod", "level4", 6, 3, 4)]
	[InlineData("takeOffButtonMethod", "level5ButtonMethod", "level5", 8, 4, 4)]
	[InlineData("landingButtonMethod", "level1", "l_level1", 1, 0, 1)]
	[InlineData("landingButtonMethod", "level2ButtonMethod", "l_level2", 2, 1, 2)]
	[InlineData("landingButtonMethod", "level3ButtonMethod", "l_level3", 4, 2, 3)]
	[InlineData("landingButtonMethod", "level4ButtonMethod", "l_level4", 6, 3, 4)]
	public void ProgressAdvancesOneStepAndOnlyFromTheOneBefore(string mode, string levelButton, string level, int checkPoints, int stored, int expected)
	{
		string key = mode == "takeOffButtonMethod" ? "levelCleared_takeOff" : "levelCleared_landing";
		PlayerPrefs.SetInt(key, stored);
		Fly(mode, levelButton);
		// Passes every child checkpoint of the chosen level, so the counter reaches its full
		// target.
		foreach (GameObject checkPoint in Engine.objects.Where(o => o.transform.parent == Obj(level).transform).ToList())
			Run("send " + checkPoint.name + " OnTriggerEnter Example");
		Assert.Equal(checkPoints + " /" + checkPoints, Text("counterText"));
		Assert.Equal(expected, PlayerPrefs.GetInt(key));
		// The clear menu shows only when the stored progress moved: clearing level2 with nothing
		// stored, or level5 with 4 stored, changes nothing.
		Assert.Equal(stored != expected, Active("levelClearMenu"));
	}
}
