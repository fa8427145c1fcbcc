/*
 * Sets up the gameplay scene for the mode and level chosen in the menu, then drives the in-level
 * HUD and the end-of-level buttons. Start reads the Mode string and levelNo int that menu stored
 * in PlayerPrefs, activates one level root and fixes how many checkpoints it needs. Update then
 * shows the clear menu once test.isLevelClear is set, and refreshes the counter, speed and
 * altitude texts from static state on test and Aircraft. The next button turns the stored cleared
 * count into the next level number through menu's static level methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelManager : MonoBehaviour {

	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	
	//Landing levels with prefix l in name
	
	public GameObject l_level1;
	public GameObject l_level2;
	public GameObject l_level3;
	public GameObject l_level4;
	public GameObject l_level5;

	//mid Air
	public GameObject m_level;
	
	public GameObject levelClearMenu;
	
	public Text counterText;
	
	/// <summary>
	/// Number of checkpoints the active level asks for, shown as the denominator of the counter;
	/// stays 0 when Mode or levelNo match none of the cases in Start.
	/// </summary>
	int checkPointToBeClear;
	
	void Start () 
	{
			// Hidden at start; only Update turns it on, once the level is cleared.
			levelClearMenu.SetActive(false);

		// Take-off levels 1 to 5 need 1, 3, 5, 6 and 8 checkpoints; each case activates exactly
		// one take-off root and deactivates the other four.
		if(PlayerPrefs.GetString("Mode")=="takeOffMode")
		{
		
			if(PlayerPrefs.GetInt("levelNo")==1)
			{
				checkPointToBeClear = 1;
				
				level1.SetActive(true);
				level2.SetActive(false);
				level3.SetActive(false);
				level4.SetActive(false);
				level5.SetActive(false);
			}

			if(PlayerPrefs.GetInt("levelNo")==2)
			{
				checkPointToBeClear = 3;
				
				level1.SetActive(false);
				level2.SetActive(true);
				level3.SetActive(false);
				level4.SetActive(false);
				level5.SetActive(false);
			}

			if(PlayerPrefs.GetInt("levelNo")==3)
			{
				checkPointToBeClear = 5;
				
				level1.SetActive(false);
				level2.SetActive(false);
				level3.SetActive(true);
				level4.SetActive(false);
				level5.SetActive(false);
			}

			if(PlayerPrefs.GetInt("levelNo")==4)
			{
				checkPointToBeClear = 6;
				
				level1.SetActive(false);
				level2.SetActive(false);
				level3.SetActive(false);
				level4.SetActive(true);
				level5.SetActive(false);
			}

			if(PlayerPrefs.GetInt("levelNo")==5)
			{
				checkPointToBeClear = 8;
				
				level1.SetActive(false);
				level2.SetActive(false);
				level3.SetActive(false);
				level4.SetActive(false);
				level5.SetActive(true);
			}
		}

		// Landing levels 1 to 5 need 1, 2, 4, 6 and 10 checkpoints; only the l_ roots are touched,
		// so the take-off roots keep their scene state.
		if(PlayerPrefs.GetString("Mode")=="landingMode")
		{
			
			if(PlayerPrefs.GetInt("levelNo")==1)
			{
				checkPointToBeClear = 1;

				l_level1.SetActive(true);
				l_level2.SetActive(false);
				l_level3.SetActive(false);
				l_level4.SetActive(false);
				l_level5.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelNo")==2)
			{
				checkPointToBeClear = 2;

				l_level1.SetActive(false);
				l_level2.SetActive(true);
				l_level3.SetActive(false);
				l_level4.SetActive(false);
				l_level5.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelNo")==3)
			{
				checkPointToBeClear = 4;

				l_level1.SetActive(false);
				l_level2.SetActive(false);
				l_level3.SetActive(true);
				l_level4.SetActive(false);
				l_level5.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelNo")==4)
			{
				checkPointToBeClear = 6;

				l_level1.SetActive(false);
				l_level2.SetActive(false);
				l_level3.SetActive(false);
				l_level4.SetActive(true);
				l_level5.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("levelNo")==5)
			{
				checkPointToBeClear = 10;

				l_level1.SetActive(false);
				l_level2.SetActive(false);
				l_level3.SetActive(false);
				l_level4.SetActive(false);
				l_level5.SetActive(true);
			}
		}
		
		// Mid-air has a single level whatever levelNo holds, and this branch leaves both sets of
		// level roots as the scene has them.
		if(PlayerPrefs.GetString("Mode")=="m_landingMode")
		{
			checkPointToBeClear = 10;

			m_level.SetActive(true);
		}
	}
	
	/// <summary>
	/// The cleared count names the level to play next: for example, levelCleared_takeOff of 2 calls
	/// menu.level3, which stores levelNo 3 and loads scene 2, where Start then shows level3 with a
	/// target of 5. For counts of 0 or above 4 nothing happens. The current-scene reload is
	/// requested first, then menu.levelN stores the next levelNo and asks for scene 2.
	/// </summary>
	public void nextButtoMethod()
	{
		
		if(PlayerPrefs.GetString("Mode")=="takeOffMode"){

		if(PlayerPrefs.GetInt("levelCleared_takeOff")==1)
		{
			// Time.timeScale is global and survives scene loads, so it is put back to normal speed
			// before leaving.
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
			
			menu.level2();
		}

		if(PlayerPrefs.GetInt("levelCleared_takeOff")==2)
		{
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
			
			menu.level3();
		}

		if(PlayerPrefs.GetInt("levelCleared_takeOff")==3)
		{	
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
			
			menu.level4();
		}

		if(PlayerPrefs.GetInt("levelCleared_takeOff")==4)
		{
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
			
			menu.level5();
		}
		}
		
		// Same sequence as the take-off branch, driven by levelCleared_landing.
		if(PlayerPrefs.GetString("Mode")=="landingMode"){
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==1)
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
				
				menu.level2();
			}
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==2)
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
				
				menu.level3();
			}
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==3)
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
				
				menu.level4();
			}
			
			if(PlayerPrefs.GetInt("levelCleared_landing")==4)
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
				
				menu.level5();
			}
		}

		// Mid-air has no following level, so the button only prints a message.
		if(PlayerPrefs.GetString("Mode")=="m_landingMode"){
			
			print("more updates are coming soon");
			
		}

	}
	
	public void restartButtonMethod()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	public void homeButtonMethod()
	{
		Application.LoadLevel(0);
	}
	
	public Text speed;
	
	public Text altitude;
	void Update () 
	{
		
		// The clear menu is never hidden here; it stays up until the scene is loaded again.
		if(test.isLevelClear==true)
		{
			levelClearMenu.SetActive(true);
		}

		// Renders as, for example, "3 /5" after three of five checkpoints.
		counterText.text = test.checkPointClear.ToString()+" /"+checkPointToBeClear.ToString();
				
		// Concatenating with string.Empty turns the numeric value into text.
		speed.text = string.Empty+Aircraft.speed_result;
		
		altitude.text = string.Empty+Aircraft.altitude_result;

	}
}
