// The host's part, as the Unity player does it: the build's three scenes made in code, since engine
// scenes are not written. Only the objects and fields that the scripts use, each object named after
// the field that holds it; art is a blank texture named after its field.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builders for the three build indexes. Engine.Load clears Engine.objects and then calls one of
/// them. Each GameObject made here joins Engine.objects through its constructor, so a scene's
/// objects last until the next load.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Must run before Engine.Load(0), which Host.Start calls next. guiMenu only picks the builder
	/// at index 1, so the choice holds for every later return to the menu.
	/// </summary>
	public static void Register(bool guiMenu)
	{
		Engine.scenes[0] = Splash;
		Engine.scenes[1] = guiMenu ? GuiMenu : Menu;
		Engine.scenes[2] = Flight;
	}

	static void Splash()
	{
		// The splash script draws this texture over the whole 1000 × 600 screen, as the drawn line
		// in the splash test shows.
		Add<splash>("splash").splashImg = Tex("splashImg");
	}

	static void Menu()
	{
		GameObject o = Obj("menu");
		o.AddComponent<AudioSource>();
		menu m = o.AddComponent<menu>();
		m.mySkin = Skin();
		m.settingbg = Tex("settingbg");
		m.helpScreen = Tex("helpScreen");
		m.helpScreenTilt = Tex("helpScreenTilt");
		m.texBack = Tex("texBack");
		m.rootPanel = Obj("rootPanel");
		m.quitDg = Obj("quitDg");
		m.modes = Obj("modes");
		m.level_meuTakeOff = Obj("level_meuTakeOff");
		// The lock groups are children of the level menu. Hiding level_meuTakeOff therefore hides
		// every lock too, since activeInHierarchy follows the parent.
		m.allLocks = Obj("allLocks", m.level_meuTakeOff);
		m.lock2 = Obj("lock2", m.allLocks);
		m.lock3 = Obj("lock3", m.allLocks);
		m.lock4 = Obj("lock4", m.allLocks);
		m.lock5 = Obj("lock5", m.allLocks);
		m.l_allLocks = Obj("l_allLocks", m.level_meuTakeOff);
		m.l_lock2 = Obj("l_lock2", m.l_allLocks);
		m.l_lock3 = Obj("l_lock3", m.l_allLocks);
		m.l_lock4 = Obj("l_lock4", m.l_allLocks);
		m.l_lock5 = Obj("l_lock5", m.l_allLocks);
		m.AudioListenerObj = Obj("AudioListener");
		MenuServices();
	}

	static void GuiMenu()
	{
		GameObject o = Obj("gui_menu");
		o.AddComponent<AudioSource>();
		gui_menu m = o.AddComponent<gui_menu>();
		m.mySkin = Skin();
		m.AudioListenerObj = Obj("AudioListener");
		MenuServices();
	}

	static void MenuServices()
	{
		Add<adInterMenu>("adInterMenu");
		Add<levelLockManager>("levelLockManager");
	}

	static void Flight()
	{
		GameObject plane = Obj("Example");
		// Layer 8 is what lets a building hit end the round: in the tests, a hit from the ground
		// object, which is on layer 0, does not end it.
		plane.tag = "Player";
		plane.layer = 8;
		plane.AddComponent<Rigidbody>();
		plane.AddComponent<Collider>();
		plane.AddComponent<Aircraft>();
		plane.AddComponent<rotationRestriction>();
		// A child of the plane, so it leaves the hierarchy with the plane when Aircraft
		// deactivates it at game over.
		GameObject wheel = Obj("wheel", plane);
		wheel.AddComponent<WheelCollider>();
		wheel.AddComponent<WheelBrake>();
		wheel.AddComponent<WheelAudio>();

		levelManager lm = Add<levelManager>("levelManager");
		// The second argument is the checkpoint count, which the level manager shows as the
		// counter's target: level3 makes five checkpoints and its counter reads 0 /5.
		lm.level1 = Level("level1", 1);
		lm.level2 = Level("level2", 3);
		lm.level3 = Level("level3", 5);
		lm.level4 = Level("level4", 6);
		lm.level5 = Level("level5", 8);
		lm.l_level1 = Level("l_level1", 1);
		lm.l_level2 = Level("l_level2", 2);
		lm.l_level3 = Level("l_level3", 4);
		lm.l_level4 = Level("l_level4", 6);
		lm.l_level5 = Level("l_level5", 10);
		lm.m_level = Level("m_level", 10);
		lm.levelClearMenu = Obj("levelClearMenu");
		lm.counterText = Add<Text>("counterText");
		lm.speed = Add<Text>("speed");
		lm.altitude = Add<Text>("altitude");

		gui_gamePlay gp = Add<gui_gamePlay>("gui_gamePlay");
		gp.guiSkin = Skin();
		gp.Control = Obj("Control");
		gp.AudioListenerObj = Obj("AudioListener");
		gp.MenuAudio = Obj("MenuAudio");
		gp.JoyStickGO = Obj("JoyStick");
		gp.TiltGO = Obj("Tilt");
		// Starts hidden; the tests show it active only when the tiltOn preference is True.
		gp.TiltGO.SetActive(false);
		gp.pauseButton = Obj("pauseButton");
		gp.pauseMenu = Obj("pauseMenu");
		gp.gameOverDg = Obj("gameOverDg");
		// No field holds the joystick group; the tests reach its children by name and check them
		// against the control setting.
		GameObject joysticks = Obj("Dual Joysticks");
		Obj("LeftJoystick", joysticks);
		Obj("joystickbg", joysticks);

		Add<playGUIController>("playGUIController").brakeButton = Obj("brakeButton");
		GameObject throttle = Obj("Throttle");
		throttle.AddComponent<GUITexture>();
		Throttle t = throttle.AddComponent<Throttle>();
		t.joyBG = Tex("joyBG");
		t.gearTexture = Tex("gearTexture");

		GameObject ground = Obj("ground");
		ground.tag = "ground";
		ground.AddComponent<Collider>();
		ground.AddComponent<collision>();
		GameObject building = Obj("building");
		building.AddComponent<Collider>();
		building.AddComponent<collisionBuilding>();
		GameObject runway = Obj("runway");

		Add<arrow>("arrow").target = runway;
		GameObject agent = Obj("navAgent");
		agent.AddComponent<NavMeshAgent>();
		// The target is the plane's Transform itself, so a later change to the plane's position is
		// what the agent heads for.
		agent.AddComponent<navAgent>().target = plane.transform;
		GameObject exit = Obj("exit1");
		exit.AddComponent<Collider>();
		exit.AddComponent<exit1>();
		GameObject inset = Obj("poiotion");
		inset.AddComponent<GUITexture>();
		inset.AddComponent<poiotion>();
	}

	/// <summary>An inactive level with its checkpoints, named as test.cs looks for them.</summary>
	static GameObject Level(string name, int checkPoints)
	{
		GameObject level = Obj(name);
		// Every level starts inactive, so only the one the level manager picks from the Mode and
		// levelNo preferences is shown.
		level.SetActive(false);
		for (int n = 1; n <= checkPoints; n++)
		{
			// The two one-checkpoint levels get fixed names. The others are numbered from 1, so
			// level2 with three checkpoints makes level2_CheckPoint1 to level2_CheckPoint3.
			string checkPoint = name == "level1" ? "level1_CheckPoint" : name == "l_level1" ? "l_level1_CheckPointCleared" : name + "_CheckPoint" + n;
			GameObject c = Obj(checkPoint, level);
			c.AddComponent<Collider>();
			// The Renderer gives the checkpoint a material whose colour turns red once it is
			// passed.
			c.AddComponent<Renderer>();
			c.AddComponent<test>();
		}
		return level;
	}

	/// <summary>The menus use custom styles up to index 18.</summary>
	static GUISkin Skin() => new GUISkin { name = "mySkin", customStyles = Enumerable.Range(0, 19).Select(i => new GUIStyle()).ToArray() };

	static Texture Tex(string name) => new Texture { name = name };

	static T Add<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();

	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects; a null parent leaves it at the
	/// root.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		return o;
	}
}
