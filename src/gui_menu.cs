/*
 * Draws and drives a main menu with Unity's immediate-mode GUI, moving between a main screen, a
 * mission picker, a settings panel, two help screens and a quit dialog by way of boolean flags.
 * Start loads the textures and normalizes stored preferences, Update handles the Escape key and
 * applies the music and sound preferences every frame, and OnGUI draws at most one screen per
 * frame, chosen by the first flag test that matches. Settings are kept as the strings "True" and
 * "False" in PlayerPrefs, which both Update and OnGUI read, so a toggle in the panel takes effect
 * on the next Update. Picking a mission sets mode flags on the menu class and loads scene index 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gui_menu : MonoBehaviour
{
    /// <summary>
    /// Filled by LoadMyResources from Resources folders; a texture stays null if its asset is
    /// missing, since the as-cast yields null.
    /// </summary>
    private Texture2D mainMenuBtnBG;
    private Texture missionBtn;
    private Texture helpBtn;
    private Texture helpText;
    private Texture startBtn;
    private Texture instructionBG;
    private Texture backText;
    private Texture settingCross;
    private Texture musicOnText;
    private Texture musicOffText;
    private Texture texShare;
    private Texture texApp;
    private Texture texSoundOn;
    private Texture texSoundOff;
    private Texture texButtonOff;
    private Texture texButtonOn;
    private Texture texTiltOn;
    private Texture texTiltOff;
    private Texture texTitle;
    private Texture texBG;
    private Texture texQuit;
    private Texture textakeOff;
    private Texture texlanding;
    private Texture texmidAir;
    private Texture texmission;
    private Texture texsetting;
    private Texture texhelp;
    private Texture helpScreen;
    private Texture helpScreenTilt;
    private Texture settingbg;
    private Texture texTryMe;
    /// <summary>
    /// Public, but LoadMyResources overwrites any value set in the Inspector when Start runs.
    /// </summary>
    public Texture texBack;
    /// <summary>
    /// These static flags outlive scene loads, so their values carry into later visits to the menu
    /// and into other scenes. Start sets main_window again, as the menu opens on its main window.
    /// </summary>
    public static bool isQuit = false;
    /// <summary>
    /// main_window and level_window choose between the main screen and the mission picker; OnGUI
    /// tests level_window only when the main-screen test fails, so if both are true the main screen
    /// is drawn.
    /// </summary>
    public static bool main_window = true;
    public static bool level_window = false;
    /// <summary>
    /// Instance flags for the overlay screens, reset to false whenever the menu object is created,
    /// unlike the static flags. Settings and help open while main_window stays true, so these must
    /// be cleared for the main screen to draw again.
    /// </summary>
    public bool setting_window = false;
    public bool help_window = false;
    public bool help_window_tilt = false;
    /// <summary>
    /// takeOff, landing and midAir write the same-named flags on the menu class, not these three.
    /// </summary>
    public static bool landingMode = false;
	public static bool midAirMode = false;
	public static bool takeOffMode = false;
    /// <summary>
    /// Screen size read once, when the component is constructed. Most rects in OnGUI scale from
    /// these: on 1920x1080 the mission button is placed at 806.4, 810 with a size of about 319.7 by
    /// 196.6.
    /// </summary>
    float SW = Screen.width;
    float SH = Screen.height;
    public GUISkin mySkin;
    /// <summary>
    /// Hit area for the try-me badge in Input.mousePosition space, whose origin is the bottom-left
    /// corner, so y = H - 0.256H covers the badge that OnGUI draws at the top-left in GUI space. On
    /// a 1080-high screen both are 276.48 square, and this rect starts at y 803.52.
    /// </summary>
    Rect rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
    bool istexTryMe = true;
    /// <summary>
    /// Looked up in Start on this GameObject; Update mutes it from MusicOn every frame, so it must
    /// be set before the first Update.
    /// </summary>
    private AudioSource MenuAudio;
    /// <summary>
    /// Switched on or off as a whole object each frame from SoundOn, rather than having its volume
    /// changed.
    /// </summary>
    public GameObject AudioListenerObj;
    public GameObject Player;

    //////////////////////////////////////////
	public virtual void Start(){
        
        // Must run before the first OnGUI, which draws these textures.
        LoadMyResources();//load resources with start
        // The mission button clears this static flag before a scene loads, so without resetting it
        // here a return to the menu would draw no screen.
        main_window = true;
        // Restores normal game speed in case another scene changed the time scale before loading
        // the menu.
        Time.timeScale = 1;
        // Looked up by type name; the as-cast gives null if this GameObject has no AudioSource.
        MenuAudio = GetComponent("AudioSource") as AudioSource;
        // An empty value means the key was never stored, so a first run records "True" and the
        // settings panel shows touch buttons as the selected control mode. Once either mode is
        // picked the key holds "False" and this block leaves it alone.
        if (PlayerPrefs.GetString("buttonOnFirstTime") == "True" || PlayerPrefs.GetString("buttonOnFirstTime") == string.Empty) {
            PlayerPrefs.SetString("buttonOnFirstTime", "True");
            PlayerPrefs.Save();
        }
        // Any value other than "False", a missing key included, is rewritten as "True", so music
        // and sound default to on and later reads see only the two strings.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else 
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        Time.timeScale = 1;

    }
    //////////////////////////////////////////
    //Update is called once per frame
   
  
    /////////////////////////////////////////
    public virtual void Update(){
        
        // Escape backs out of the mission picker to the main screen; anywhere else it flips
        // isQuit, so a second press dismisses the quit dialog. While settings or help is open the
        // flag still flips, but the dialog only shows once that screen closes.
        if (Input.GetKeyDown(KeyCode.Escape)){
            if (!main_window && level_window){
                main_window = true;
                level_window = false;
            }else
            isQuit = !isQuit;
        }
        // A value that is neither string leaves the current state unchanged; Start normalizes both
        // keys to avoid that case.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            MenuAudio.audio.mute = false;
        if (PlayerPrefs.GetString("MusicOn") == "False")
            MenuAudio.audio.mute = true;
        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioListenerObj.gameObject.SetActive(true);
        if (PlayerPrefs.GetString("SoundOn") == "False")
            AudioListenerObj.gameObject.SetActive(false);
    }
    //////////////////////////////////////////
    //OnGUI is called for rendering and handling GUI events.
    public virtual void OnGUI(){
        GUI.skin = mySkin; 
        // The main screen needs every overlay closed and no quit request. The else-if chain below
        // gives the mission picker, settings, help, tilt help and quit dialog that order of
        // priority.
        if (!isQuit && main_window && !setting_window && !help_window && !help_window_tilt) {
            GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.08f, Screen.width * 0.8f, Screen.height * 0.25f), texTitle); 
            if (istexTryMe)
                GUI.DrawTexture(new Rect(0, 0, Screen.height * 0.256f, Screen.height * 0.256f), texTryMe); 
            // Clears the flag only when it was set, so while the mouse is held the next pass finds
            // it false, takes the else branch and sets it back.
            if (rectTryMe.Contains(Input.mousePosition) && Input.GetMouseButton(0) && istexTryMe)
                istexTryMe = false;
            else
                istexTryMe = true; 
            // Right-aligned by subtracting height-scaled offsets: on 1920x1080 the help button
            // starts at x 1920 - 194.4 = 1725.6 and the settings button at 1920 - 410.4 = 1509.6,
            // both 162 wide at y 432.
            if (GUI.Button(new Rect(SW - SH * 0.18f, SH * 0.4f, SH * 0.15f, SH * 0.19f), texhelp, mySkin.customStyles[0])) {
                Debug.Log(help_window_tilt); 
                // The help screen follows the stored control mode; any value but "True", a
                // never-set key included, opens the touch-button help.
                if (PlayerPrefs.GetString("tiltOn") == "True")
                    help_window_tilt = true;
                else
                    help_window = true;
            }
            if (GUI.Button(new Rect(SW - SH * 0.38f, SH * 0.4f, SH * 0.15f, SH * 0.19f), texsetting, mySkin.customStyles[0]))
                setting_window = true; 
            // Clearing main_window hides the main screen, so the back button or Escape has to set
            // it again.
            if (GUI.Button(new Rect(SW * 0.42f, SH * 0.75f, SH * 0.296f, SH * 0.182f), missionBtn, mySkin.customStyles[0])) {
                main_window = false;
                level_window = true;
            }
            if (GUI.Button(new Rect(SW * 0.15f, SH * 0.305f, SW * 0.20f, SH * 0.35f), string.Empty, mySkin.customStyles[0])) { 
            }
        }else if (level_window) {
            GUI.DrawTexture(new Rect(SW * 0.35f, SH * 0.03f, SW * 0.30f, SH * 0.12f), texmission); 
            if (GUI.Button(new Rect(SW * 0.01f, SH * 0.01f, SW * 0.18f, SH * 0.105f), texBack, mySkin.customStyles[0])) {
                level_window = false;
                main_window = true;
            }
            // Each mission tile draws its texture, then an empty-labelled button over the same
            // rect, so the picture itself is the click target.
            GUI.DrawTexture(new Rect(SW * 0.15f, SH * 0.305f, SW * 0.20f, SH * 0.35f), textakeOff); 
            if (GUI.Button(new Rect(SW * 0.15f, SH * 0.305f, SW * 0.20f, SH * 0.35f), string.Empty, mySkin.customStyles[0])) {
                // With main_window already false, clearing level_window leaves no screen drawn
                // while the scene loads.
                level_window = false;
                takeOff();
            }
            GUI.DrawTexture(new Rect(SW * 0.40f, SH * 0.305f, SW * 0.20f, SH * 0.35f), texlanding); 
            if (GUI.Button(new Rect(SW * 0.40f, SH * 0.305f, SW * 0.20f, SH * 0.35f), string.Empty, mySkin.customStyles[0])) {
                level_window = false;
                landing();
            }
            GUI.DrawTexture(new Rect(SW * 0.65f, SH * 0.305f, SW * 0.20f, SH * 0.35f), texmidAir); 
            if (GUI.Button(new Rect(SW * 0.65f, SH * 0.305f, SW * 0.20f, SH * 0.35f), string.Empty, mySkin.customStyles[0])) {
                level_window = false;
                midAir();
            }
        }else if (setting_window) {
            GUI.DrawTexture(new Rect(SW * 0.2f, SH * 0.2f, SW * 0.6f, SH * 0.6f), settingbg); 
            // Sized from the width on both axes so it stays square, and raised by half its own
            // height above the panel's top edge at SH * 0.2.
            if (GUI.Button(new Rect(SW * 0.775f, SH * 0.2f - SW * 0.025f, SW * 0.05f, SW * 0.05f), string.Empty, mySkin.customStyles[3])) {
                main_window = true;
                setting_window = false;
            }
            // Style 4 or 5 shows the current state, and a press flips the stored string, which
            // Update applies on its next run. The sound toggle below works the same way with
            // styles 6 and 7.
            if (PlayerPrefs.GetString("MusicOn")=="True")
            {  
                  
                if (GUI.Button(new Rect(SW * 0.25f, SH * 0.36f, SH * 0.319f, SH * 0.070f), string.Empty, mySkin.customStyles[4]))
                {
                    PlayerPrefs.SetString("MusicOn", "False");
                    PlayerPrefs.Save();   
                }
            }
            else
            {
                if (GUI.Button(new Rect(SW * 0.25f, SH * 0.36f, SH * 0.319f, SH * 0.070f), string.Empty, mySkin.customStyles[5]))
                { 
                    PlayerPrefs.SetString("MusicOn", "True");
                    PlayerPrefs.Save();
                }
            } 
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {

                if (GUI.Button(new Rect(SW * 0.52f, SH * 0.36f,  SH * 0.319f, SH * 0.070f), string.Empty, mySkin.customStyles[6]))
                {
                    PlayerPrefs.SetString("SoundOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else
            {
                if (GUI.Button(new Rect(SW * 0.52f, SH * 0.36f, SH * 0.319f, SH * 0.070f), string.Empty, mySkin.customStyles[7]))
                {
                    PlayerPrefs.SetString("SoundOn", "True");
                    PlayerPrefs.Save();
                }
            } 
            // Touch buttons count as selected when buttonOn is "True", or on a first run while
            // buttonOnFirstTime is still "True"; pressing the selected option only saves.
            if (PlayerPrefs.GetString("buttonOn") == "True" || PlayerPrefs.GetString("buttonOnFirstTime") == "True") {
                if (GUI.Button(new Rect(SW * 0.35f, SH * 0.58f, SH * 0.15f, SH * 0.196f), texButtonOn, mySkin.customStyles[0]))
                    PlayerPrefs.Save(); 
            } else {
                if (GUI.Button(new Rect(SW * 0.35f, SH * 0.58f, SH * 0.15f, SH * 0.196f), texButtonOff, mySkin.customStyles[0])) {
                    // Picking buttons also clears tilt and the first-run flag, so the tilt image
                    // switches to its off texture.
                    PlayerPrefs.SetString("buttonOn", "True"); 
                    PlayerPrefs.SetString("buttonOnFirstTime", "False"); 
                    PlayerPrefs.SetString("tiltOn", "False"); 
                    PlayerPrefs.Save();
                }
            }
            
            if (PlayerPrefs.GetString("tiltOn") == "True") {
                if (GUI.Button(new Rect(SW * 0.59f, SH * 0.58f, SH * 0.15f, SH * 0.196f), texTiltOn, mySkin.customStyles[0]))
                    PlayerPrefs.Save(); 
            } else {
                if (GUI.Button(new Rect(SW * 0.59f, SH * 0.58f, SH * 0.15f, SH * 0.196f), texTiltOff, mySkin.customStyles[0])) {
                    // Picking tilt must also clear buttonOnFirstTime, or the check above would
                    // keep drawing the button option as selected.
                    PlayerPrefs.SetString("tiltOn", "True");
                    PlayerPrefs.SetString("buttonOn", "False");
                    PlayerPrefs.SetString("buttonOnFirstTime", "False");
                    PlayerPrefs.Save();
                }
            }
        }else if (help_window) {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), helpScreen);
            if (GUI.Button(new Rect(SW - SW * 0.13f, SH * 0.01f, SW * 0.18f, SH * 0.105f), texBack, mySkin.customStyles[0]))
                help_window = false;
        } else if (help_window_tilt) {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), helpScreenTilt);
            if (GUI.Button(new Rect(SW - SW * 0.13f, SH * 0.01f, SW * 0.18f, SH * 0.105f), texBack, mySkin.customStyles[0]))
                help_window_tilt = false;
        } else if (isQuit) {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG); 
            GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), texQuit); 
            // Two invisible buttons over the quit art: the left one exits the application, which
            // has no effect in the editor, and the right one closes the dialog.
            if (GUI.Button(new Rect(SW * 0.26f, SH * 0.3f + SH * 0.28f, SH * 0.25f, SH * 0.13f), string.Empty, mySkin.customStyles[0]))
                Application.Quit();
            if (GUI.Button(new Rect(SW * 0.26f + SW * 0.335f, SH * 0.3f + SH * 0.28f, SH * 0.25f, SH * 0.13f), string.Empty, mySkin.customStyles[0]))
                isQuit = false;
        }
	}
   
	
    //////////////////////////////////////////
	public virtual void takeOff(){
		
		// Sets one of the three mode flags on the menu class and clears the other two, then loads
		// the scene at build index 2; landing and midAir do the same for their own modes.
		menu.takeOffMode = true;
		menu.landingMode = false;
		menu.midAirMode = false;
		Application.LoadLevel (2);
	}
	////////////////////////
	public virtual void landing(){
		
		menu.landingMode = true;
		menu.takeOffMode = false;
		menu.midAirMode = false;
		Application.LoadLevel (2);
	}
	////////////////////////
	public virtual void midAir(){
		
		menu.midAirMode = true;
		menu.landingMode = false;
		menu.takeOffMode = false;
		Application.LoadLevel (2);
	}
    //////////////////////////////////////////
    public virtual void LoadMyResources()
    {
        // Names are paths relative to a Resources folder. Only this one is loaded as Texture2D;
        // the rest are loaded as Texture.
        mainMenuBtnBG = Resources.Load("buttonsBg", typeof(Texture2D)) as Texture2D;
        missionBtn = Resources.Load("missionBtn", typeof(Texture)) as Texture;
        helpBtn = Resources.Load("helpBtn", typeof(Texture)) as Texture;
        helpText = Resources.Load("HelpScreen", typeof(Texture)) as Texture;
        instructionBG = Resources.Load("instructionBG", typeof(Texture)) as Texture;
        musicOnText = Resources.Load("musicOn", typeof(Texture)) as Texture;
        musicOffText = Resources.Load("musicOff", typeof(Texture)) as Texture;
        texShare = Resources.Load("texShare", typeof(Texture)) as Texture;
        texApp = Resources.Load("texApp", typeof(Texture)) as Texture;
        texSoundOn = Resources.Load("texSoundOn", typeof(Texture)) as Texture;
        texSoundOff = Resources.Load("texSoundOff", typeof(Texture)) as Texture;
        texButtonOff = Resources.Load("button", typeof(Texture)) as Texture;
        texButtonOn = Resources.Load("buttonactive", typeof(Texture)) as Texture;
        texTiltOff = Resources.Load("tilt", typeof(Texture)) as Texture;
        texTiltOn = Resources.Load("tiltactive", typeof(Texture)) as Texture;
        texTitle = Resources.Load("texTitle", typeof(Texture)) as Texture;
        texBG = Resources.Load("texBG", typeof(Texture)) as Texture;
        texQuit = Resources.Load("texQuit", typeof(Texture)) as Texture;
        textakeOff = Resources.Load("takeOff", typeof(Texture)) as Texture;
       
        texmidAir = Resources.Load("midAir", typeof(Texture)) as Texture;
        texlanding = Resources.Load("landing", typeof(Texture)) as Texture;
        texmission = Resources.Load("texmission", typeof(Texture)) as Texture;
        texBack = Resources.Load("texBack", typeof(Texture)) as Texture;
        texhelp = Resources.Load("help", typeof(Texture)) as Texture;
        helpScreen = Resources.Load("help-screen", typeof(Texture)) as Texture;
        helpScreenTilt = Resources.Load("helpscreen_tilt", typeof(Texture)) as Texture;
        texsetting = Resources.Load("settingbtn", typeof(Texture)) as Texture;
        settingbg = Resources.Load("seting", typeof(Texture)) as Texture;
        settingCross = Resources.Load("crossbtn", typeof(Texture)) as Texture;
        texTryMe = Resources.Load("texTryMe", typeof(Texture)) as Texture;
       
        
    }
    /////////////////////////////////////////
    public virtual 	IEnumerator Load(){
        //animate activity indicator
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        //wait one frame so that the activity indicator can become visible immediately
        yield return new WaitForSeconds(0);
    }
    /////////////////////////////////////////
    public virtual 	void Main(){}
    //END OF MAIN MENU CLASS
}
