/*
 * Runs the main menu: a root panel object plus immediate-mode OnGUI overlays for settings, help
 * and the level back button, while Update applies the stored audio settings and toggles a quit
 * dialog on Escape. Settings live in PlayerPrefs as the strings "True" and "False", and the help
 * screen and audio are chosen from them. Choosing a mode stores the Mode string and unlocks level
 * buttons from that mode's cleared count; choosing a level stores levelNo and loads scene 2
 * through takeOff or landing, where levelManager reads both keys. The static flags and the static
 * level2 to level5 keep state across scene loads and let levelManager start the next level without
 * a menu instance.
 */
using UnityEngine;

public class menu : MonoBehaviour
{

	public Texture2D mainMenuBtnBG;

	public Texture missionBtn;

	public Texture helpBtn;

	public Texture helpText;

	public Texture startBtn;

	public Texture instructionBG;

	public Texture backText;

	public Texture settingCross;

	public Texture musicOnText;

	public Texture musicOffText;

	private bool isQuit;

	public Texture texShare;

	public Texture texApp;

	public Texture texSoundOn;

	public Texture texSoundOff;

	public Texture texButtonOff;

	public Texture texButtonOn;

	public Texture texTiltOn;

	public Texture texTiltOff;

	public Texture texBG;

	public Texture texQuit;

	public Texture textakeOff;

	public Texture texlanding;

	public Texture texmidAir;

	public Texture texsetting;

	public Texture texhelp;

	public Texture helpScreen;

	public Texture helpScreenTilt;

	public Texture settingbg;



	public Texture texTryMe;

	/// <summary>
	/// Square whose side is 25.6% of screen height, at the bottom-left corner, computed once when
	/// the component is created; at 1080 pixels high that is about 276 pixels.
	/// </summary>
	Rect rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f,
	                 Screen.height * 0.256f, Screen.height * 0.256f);
	
	bool istexTryMe = true; 

	public Texture texBack;

	/// <summary>
	/// Screen size captured once at creation; every OnGUI rect is a fraction of these, so at
	/// 1280x720 the settings background is 768x432 at (256,144).
	/// </summary>
	float SW=Screen.width;
	float SH=Screen.height;

	/// <summary>
	/// Static, so these flags survive scene loads. Start sets main_window again, as the menu scene
	/// opens on its main window.
	/// </summary>
	public static bool main_window=true;

	/// <summary>
	/// Static; set by playButtonMethod and cleared by every level method, including the static ones
	/// levelManager calls.
	/// </summary>
	public static bool level_window;

	public bool setting_window;

	public bool help_window;

	public bool help_window_tilt;

	/// <summary>
	/// Static, so the ad load in Start runs only on the first menu Start of an application run;
	/// later menu loads skip it.
	/// </summary>
	public static bool isMenuAds = true;

	/// <summary>
	/// Mode flags written together by takeOff, landing and midAir just before scene 2 loads, with
	/// exactly one set true.
	/// </summary>
	public static bool landingMode;
	public static bool midAirMode;

	public static bool takeOffMode;

	public GUISkin mySkin;

	private AudioSource MenuAudio;

	public GameObject AudioListenerObj;
	
	private GameObject Player;

	public GameObject level_meuTakeOff;
	
	public GameObject modes;

	//TakeOff mode locks
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;

	//Landing mode locks
	public GameObject l_lock2;
	public GameObject l_lock3;
	public GameObject l_lock4;
	public GameObject l_lock5;

	/// <summary>
	/// Parent objects of each mode's lock overlays; the mode buttons show one set and hide the
	/// other.
	/// </summary>
	public GameObject allLocks;

	public GameObject l_allLocks;

	public GameObject rootPanel;

	public GameObject quitDg;

	#region Start

	void Start()
	{	

		rootPanel.SetActive(true);
		// Reset here because the static flag can still be false from the previous visit to the
		// menu.
		main_window = true;

		quitDg.SetActive(false);

		// Time.timeScale is global and survives scene loads, so a game that was paused runs again
		// on returning here.
		Time.timeScale = 1;

		level_meuTakeOff.SetActive(false);
		modes.SetActive(false);

		MenuAudio = GetComponent<AudioSource>();
		
		// A missing key reads as an empty string, so on first run this stores "True", making
		// on-screen buttons the default control scheme until the player picks one in settings.
		if(PlayerPrefs.GetString("buttonOnFirstTime")=="True" || 
		   PlayerPrefs.GetString("buttonOnFirstTime")==string.Empty)
		{
			PlayerPrefs.SetString("buttonOnFirstTime", "True");
			PlayerPrefs.Save();
		}
		
		
		// Anything other than "False", including a missing key, is normalized to "True", so music
		// defaults to on; sound is handled the same way below.
		if(PlayerPrefs.GetString("MusicOn")=="False")
			
		{
			PlayerPrefs.SetString("MusicOn", "False");
			
			PlayerPrefs.Save();
			
		}
		else{
			
			PlayerPrefs.SetString("MusicOn", "True");
			
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("SoundOn")=="False")
			
		{
			PlayerPrefs.SetString("SoundOn", "False");
			
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("SoundOn", "True");
			
			PlayerPrefs.Save();
		}
		
		Time.timeScale = 1;
		
		if(isMenuAds)
		{
			loadDisplayAd();
			
			isMenuAds = false;
		}
	}


	void onModuleFailedEvent()

	{
		
		loadDisplayAd();
	}	

	#endregion

	#region ADS

	void loadDisplayAd()
	{
	}

	
	#endregion
	
	#region EVENTS
	
	void OnBannerClicked() 

	{
		
		Debug.Log("Clicked!\n");
	}
	
	
	void OnBannerLoaded() {
		
		Debug.Log("Loaded!\n");
		
		
	}


	#endregion

		#region UPDATE

		/// <summary>
		/// Applies the stored audio settings every frame, so a toggle in the settings overlay takes
		/// effect on the next frame without other wiring.
		/// </summary>
		void Update ()
		{
		
			if(PlayerPrefs.GetString("MusicOn")=="True"){
				
				MenuAudio.audio.mute=false;
			}
			if(PlayerPrefs.GetString("MusicOn")=="False"){
				
				MenuAudio.audio.mute=true;
			}
			
			if(PlayerPrefs.GetString("SoundOn")=="True"){
				
				AudioListenerObj.gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetString("SoundOn")=="False"){
				
				AudioListenerObj.gameObject.SetActive(false);
			}

		// Escape only toggles the quit dialog on the bare main window; with any overlay open it is
		// ignored. noButtonMethod closes the dialog and resets isQuit to match.
		if(Input.GetKeyDown(KeyCode.Escape)&&
		   !setting_window&&!help_window&&!help_window_tilt&&main_window){
						
						isQuit = !isQuit;
			if(isQuit)
			{
			quitDg.SetActive(true);
			}
			else
			{
			quitDg.SetActive(false);
			}
		}




		}

		#endregion



		public void noButtonMethod()
		{
				quitDg.SetActive(false);
				isQuit = false;
		}

		public void yesButtonMethod()
		{
				Application.Quit();
		}

		/// <summary>
		/// Leaves the main window for the mode chooser; the level panel stays hidden until a mode
		/// button is pressed.
		/// </summary>
		public void playButtonMethod()
		{
			main_window = false;
			rootPanel.SetActive(false);
			level_window = true;
			modes.SetActive(true);

			level_meuTakeOff.SetActive(false);
		}
		
		public void settingButtonMethod()
		{
			setting_window = true;
		}
		
		/// <summary>
		/// Picks the help screen matching the control scheme stored at the moment of the press.
		/// </summary>
		public void helpButtonMethod()
		{
			if(PlayerPrefs.GetString("tiltOn")=="True"){
							help_window_tilt = true;
						}
						else{
							help_window = true;
						}
			
		}
	 
		#region ON GUI

		void OnGUI()
		{
			GUI.skin = mySkin;
			
			// Nothing is drawn for the bare main window, whose content is rootPanel. The branches
			// are exclusive, so level_window takes priority over settings and help.
			if(!isQuit && main_window && !setting_window && !help_window && !help_window_tilt)
			{
			}
			
			else if(level_window)
			{
				// Back button at the bottom-left returns from the mode or level chooser to the
				// main panel.
				if(GUI.Button(new Rect(SW*0.01f,SH*0.88f,SW*0.2f,SH*0.1f),string.Empty,mySkin.customStyles[18])){
					level_window = false;
					main_window = true;
					modes.SetActive(false);
					rootPanel.SetActive(true);
					level_meuTakeOff.SetActive(false);
				}

			}
			
			else if(setting_window)
			{
				
				GUI.DrawTexture(new Rect(SW*0.2f,SH*0.2f,SW*0.6f,SH*0.6f), settingbg);
				
				if(GUI.Button(new Rect(SW*0.775f,SH*0.2f-SW*0.022f,SW*0.05f,SW*0.05f),"",mySkin.customStyles[0])){
					settingCloseButtonMethod();
				}
				
				// Each toggle draws the style for its current state; a click writes the opposite
				// value, which Update then applies to the audio.
				if(PlayerPrefs.GetString("MusicOn")=="True"){
					
					if(GUI.Button(new Rect(SW*0.25f,SH*0.34f,SH*0.32f,SH*0.12f),"",mySkin.customStyles[4])){
						PlayerPrefs.SetString("MusicOn", "False");
						
						PlayerPrefs.Save();
					}
				}else{
					if(GUI.Button(new Rect(SW*0.25f,SH*0.34f,SH*0.32f,SH*0.12f),"",mySkin.customStyles[5])){
						PlayerPrefs.SetString("MusicOn", "True");
						
						PlayerPrefs.Save();
					}
				}
				
				if(PlayerPrefs.GetString("SoundOn")=="True"){
					
					if(GUI.Button(new Rect(SW*0.54f,SH*0.34f,SH*0.32f,SH*0.12f),"",mySkin.customStyles[6])){
						PlayerPrefs.SetString("SoundOn", "False");
						
						PlayerPrefs.Save();
					}
				}else{
					if(GUI.Button(new Rect(SW*0.54f,SH*0.34f,SH*0.32f,SH*0.12f),"",mySkin.customStyles[7])){
						PlayerPrefs.SetString("SoundOn", "True");
						
						PlayerPrefs.Save();
					}
				}
				
				
				
				// Button and tilt control exclude each other: clicking the inactive option turns
				// it on, turns the other off and clears buttonOnFirstTime, while clicking the
				// active one only saves. Buttons show as active on first run because Start stored
				// buttonOnFirstTime as "True".
				if(PlayerPrefs.GetString("buttonOn")=="True" || 
				   PlayerPrefs.GetString("buttonOnFirstTime")=="True"){
					if(GUI.Button(new Rect(SW*0.285f,SH*0.58f,SH*0.2f,SH*0.196f),"",mySkin.customStyles[15])){
						
						PlayerPrefs.Save();
					}
				}
				else if(GUI.Button(new Rect(SW*0.285f,SH*0.58f,SH*0.2f,SH*0.196f),"",mySkin.customStyles[14])){
					PlayerPrefs.SetString("buttonOn", "True");
					PlayerPrefs.SetString("buttonOnFirstTime", "False");
					
					PlayerPrefs.SetString("tiltOn", "False");
					PlayerPrefs.Save();
				}
				
				
				if(PlayerPrefs.GetString("tiltOn")=="True"){
					if(GUI.Button(new Rect(SW*0.58f,SH*0.58f,SH*0.2f,SH*0.196f),"",mySkin.customStyles[17])){
						
						PlayerPrefs.Save();
					}
				}
				else if(GUI.Button(new Rect(SW*0.58f,SH*0.58f,SH*0.2f,SH*0.196f),"",mySkin.customStyles[16])){
					PlayerPrefs.SetString("tiltOn", "True");
					PlayerPrefs.SetString("buttonOn", "False");
					PlayerPrefs.SetString("buttonOnFirstTime", "False");
					PlayerPrefs.Save();
				}
			}
			
			else if(help_window)
			{
				GUI.DrawTexture(new Rect(0,0,SW,SH), helpScreen);
				// SW-SW*1f is 0, so the back button sits at the left edge.
				if(GUI.Button(new Rect(SW-SW*1f,SH*0.88f,SW*0.18f,SH*0.105f),texBack,mySkin.customStyles[18])){
					help_window = false;
				}
				
			}

			else if(help_window_tilt)
			{
				GUI.DrawTexture(new Rect(0,0,SW,SH), helpScreenTilt);
				if(GUI.Button(new Rect(SW-SW*1f,SH*0.88f,SW*0.18f,SH*0.105f),texBack,mySkin.customStyles[18])){
					help_window_tilt = false;
				}
				
			}
		}

		#endregion


		public void moreButtonMethod()
		{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
		}

		/// <summary>
		/// Returns to the main panel; the settings overlay's close button calls it too.
		/// </summary>
		public void settingCloseButtonMethod()
		{
				main_window = true;
				setting_window = false;

				modes.SetActive(false);

				level_meuTakeOff.SetActive(false);

				rootPanel.SetActive(true);

		}


		/// <summary>
		/// Static so the static level methods can call it. It does not write Mode;
		/// takeOffButtonMethod stored it before the level panel opened.
		/// </summary>
		static void takeOff()
		{
			
			takeOffMode = true;
			
			landingMode = false;

			midAirMode = false;
			
			Application.LoadLevel(2);		

		}
		static void landing()
		{
			
			landingMode = true;
			
			takeOffMode = false;

			midAirMode = false;
			
			Application.LoadLevel(2);			
		}
		
		/// <summary>
		/// Unlike takeOff and landing, writes Mode itself, because mid-air has no level panel;
		/// levelManager then ignores levelNo for this mode.
		/// </summary>
		void midAir()
		{
			
			PlayerPrefs.SetString("Mode" , "m_landingMode");

			midAirMode = true;
			
			landingMode = false;
			
			takeOffMode = false;
			
			Application.LoadLevel(2);			
		}

		void LoadMyResources()
		{
		}
	
	#region Level Manager
	
	/// <summary>
	/// Stores levelNo for levelManager, then loads scene 2 through the helper matching the stored
	/// Mode. With any other Mode, such as "m_landingMode", levelNo is stored but no scene loads.
	/// </summary>
	public void level1()
	{
		PlayerPrefs.SetInt("levelNo" , 1);
		
		level_window = false;	

		if(PlayerPrefs.GetString("Mode")=="landingMode"){
			landing();
		}
		
		if(PlayerPrefs.GetString("Mode")=="takeOffMode"){
			takeOff();
		}
	}	
	
	/// <summary>
	/// Static so levelManager's next button can call it from the gameplay scene; level3 to level5
	/// follow the same pattern.
	/// </summary>
	public static void level2()
	{
		PlayerPrefs.SetInt("levelNo" , 2);
		
		level_window = false;
		
		if(PlayerPrefs.GetString("Mode")=="landingMode"){
			
			landing();
		}
		
		if(PlayerPrefs.GetString("Mode")=="takeOffMode"){
			
			takeOff();
		}
	}	
	
	/// <summary>
	/// Instance wrapper giving UI buttons a non-static handler for the static level method.
	/// </summary>
	public void level2ButtonMethod()
	{
		level2();
	}
	


	public static void level3()
	{
		PlayerPrefs.SetInt("levelNo" , 3);
		
		level_window = false;
		
		if(PlayerPrefs.GetString("Mode")=="landingMode"){
			
			landing();
		}
		
		if(PlayerPrefs.GetString("Mode")=="takeOffMode"){
			
			takeOff();
		}
	}	
	
	public void level3ButtonMethod()
	{
		level3();
	}
	

	public static void level4()
	{
		PlayerPrefs.SetInt("levelNo" , 4);
		
		level_window = false;
		
		if(PlayerPrefs.GetString("Mode")=="landingMode"){
			
			landing();
		}
		
		if(PlayerPrefs.GetString("Mode")=="takeOffMode"){
			
			takeOff();
		}
	}	
	
	public void level4ButtonMethod()
	{
		level4();
	}
	
	public static void level5()
	{
		PlayerPrefs.SetInt("levelNo" , 5);
		
		level_window = false;
		
		if(PlayerPrefs.GetString("Mode")=="landingMode"){
			
			landing();
		}
		
		if(PlayerPrefs.GetString("Mode")=="takeOffMode"){
			
			takeOff();
		}
	}	
	
	public void level5ButtonMethod()
	{
		level5();
	}
	#endregion

		#region handle locks

		/// <summary>
		/// Opens the take-off level panel and hides the locks of every level up to one past the
		/// cleared count. For example, levelCleared_takeOff of 2 hides lock2 and lock3, leaving
		/// levels 4 and 5 locked; 0 or a value above 4 hides none. Level 1 has no lock.
		/// </summary>
		public void takeOffButtonMethod()
		{
			
			level_meuTakeOff.SetActive(true);
			modes.SetActive(false);
			
			allLocks.SetActive(true);
			l_allLocks.SetActive(false);
			
			PlayerPrefs.SetString("Mode" , "takeOffMode");
			
			if(PlayerPrefs.GetInt("levelCleared_takeOff")==1)
			{
				lock2.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelCleared_takeOff")==2)
			{
				lock3.SetActive(false);
				
				lock2.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelCleared_takeOff")==3)
			{
				lock4.SetActive(false);
				
				lock3.SetActive(false);
				
				lock2.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelCleared_takeOff")==4)
			{
				lock5.SetActive(false);
				
				lock4.SetActive(false);
				
				lock3.SetActive(false);
				
				lock2.SetActive(false);
			}
		}

		public void m_LandingButtonMethod()
		{
			
			midAir();	
			
		}

		/// <summary>
		/// Same as takeOffButtonMethod, using the landing lock set and levelCleared_landing.
		/// </summary>
		public void landingButtonMethod()
		{
			level_meuTakeOff.SetActive(true);
			modes.SetActive(false);
			
			allLocks.SetActive(false);
			l_allLocks.SetActive(true);
			
			PlayerPrefs.SetString("Mode" , "landingMode");
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==1)
			{
				l_lock2.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==2)
			{
				l_lock3.SetActive(false);
				
				l_lock2.SetActive(false);
			}	
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==3)
			{
				l_lock4.SetActive(false);
				
				l_lock3.SetActive(false);
				
				l_lock2.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==4)
			{
				l_lock5.SetActive(false);

				l_lock4.SetActive(false);
				
				l_lock3.SetActive(false);
				
				l_lock2.SetActive(false);
			}
		}

		#endregion


		/// <summary>
		/// Shares the game's title and store link through the SocialNetworks helper.
		/// </summary>
		public void shareButtonMethod()
		{
		
			SocialNetworks.ShareURL("Airplane Real Pilot Simulator", "https://play.google.com/store/apps/details?id=com.examplegames.arp.simultaor");

		}
}
