/*
 * Runs the in-game pause and game-over screens. Start resets time, flags and dialogs and picks the
 * control scheme and sound from PlayerPrefs; Escape and the pause button freeze time; OnGUI opens
 * the game-over dialog once collision.IsGameOver is set. IsPause is static and also hides the
 * throttle lever.
 */
using UnityEngine;
using System.Collections;

public class gui_gamePlay : MonoBehaviour {
	public GUISkin guiSkin;
	
	public Texture pauseBtn;
	
	public Texture texPause;
	public Texture texGameOver;
	public Texture texBG;
	
	public Texture texResume;
	public Texture texRestart;
	public Texture texMenu;
	public GameObject Control;
	public GameObject AudioListenerObj;
	public GameObject MenuAudio;
	public GameObject JoyStickGO;
	public GameObject TiltGO;
	
	
	public static bool IsPause=false;
	public GameObject pauseButton;
	public GameObject pauseMenu;
	public GameObject gameOverDg;
	
	// Use this for initialization
	void Start () {
		// Time.timeScale persists across scene loads, so a restart or home trip from the frozen
		// pause menu would otherwise begin at zero.
		Time.timeScale = 1;

		gameOverDg.SetActive(false);
		pauseButton.SetActive(true);
		pauseMenu.SetActive(false);
		IsPause =false;
		// Tilt wins over buttonOn; if neither is "True", the scene's own activation stays.
		// GameObject.Find only sees active objects, so these paths must be active.
		if(PlayerPrefs.GetString("tiltOn")=="True")
		{
			JoyStickGO.SetActive(false);
			TiltGO.SetActive(true);
			GameObject.Find("Dual Joysticks/LeftJoystick").SetActive(false);
			GameObject.Find("Dual Joysticks/joystickbg").SetActive(false);
			
		}
		else if(PlayerPrefs.GetString("buttonOn")=="True"){
			JoyStickGO.SetActive(true);
			TiltGO.SetActive(false);
			GameObject.Find("Dual Joysticks/LeftJoystick").SetActive(true);
			GameObject.Find("Dual Joysticks/joystickbg").SetActive(true);
		}
		
		// A SoundOn value other than "True" or "False" leaves the listener as the scene set it.
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			AudioListenerObj.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			AudioListenerObj.gameObject.SetActive(false);

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is ignored after game over; the flag is toggled first, then each branch sets it
		// again.
		if( Input.GetKeyDown(KeyCode.Escape) && !collision.IsGameOver){
		IsPause = !IsPause;
			if(IsPause){
				pauseButtonMethod();
			}else{
				resumeButtonMethod();
			}
		}
	}
	
	public void pauseButtonMethod() {
		if(!collision.IsGameOver){
		IsPause=true;
			HZInterstitialAd.fetch ("default");
			HZInterstitialAd.show("default");
		pauseMenu.SetActive(true);
		pauseButton.SetActive(false);
		// With time scale zero, physics stops but Update keeps running, so Escape can still
		// resume.
		Time.timeScale=0;	
		
	}
	}
	
	public void resumeButtonMethod ()
	{
		Time.timeScale=1;
		IsPause=false;
		pauseMenu.SetActive(false);
		pauseButton.SetActive(true);
		// Re-enables Control, which OnGUI disables at game over.
		Control.SetActive(true);
	}
	
	public void restartButtonMethod ()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void homeButtonMethod ()
	{
		Application.LoadLevel(0);
	}
	
	void OnGUI()
	{
		GUI.skin = guiSkin;
		
	// The game-over dialog is held back while an object named Example is active or the game is
	// paused.
	if(!GameObject.Find("Example") && (collision.IsGameOver==true)&& !IsPause)
		{
			gameOverDg.SetActive(true);
			Control.SetActive(false);
			StartWait();
		}
		
	}
	IEnumerator StartWait()
	{
		yield return new WaitForSeconds(5.0f);
	}
}
