/*
 * Handles a checkpoint object. When a collider named Example enters its trigger, the object turns
 * red, disables its own collider and raises a count shared by every instance. Depending on the
 * Mode string in PlayerPrefs, reaching count thresholds advances a stored level value, shows an
 * interstitial ad and pauses the game with timeScale 0. Update separately handles the
 * m_landingMode finish once the aircraft stops on the runway.
 */
using UnityEngine;

public class test : MonoBehaviour {
	public static bool isLevelClear;
	/// <summary>
	/// Static, so the count is shared across instances; every instance's Start resets it to 0.
	/// </summary>
	public static int checkPointClear;

	bool isLandingClear;
	/// <summary>
	/// Keeps Update from showing the ad and pausing more than once.
	/// </summary>
	bool myAds;
	// Use this for initialization
	void Start () {
		isLandingClear = false;
		// timeScale is global, so a pause left by an earlier completion would otherwise persist.
		Time.timeScale = 1;
		checkPointClear = 0;
		isLevelClear = false;
		myAds = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetString ("Mode") == "m_landingMode" && isLandingClear == true && 
		    Aircraft.speed_result <= 0 && WheelAudio.onRunway == true && myAds == false) {
			HZInterstitialAd.fetch();
			HZInterstitialAd.show();
			isLevelClear = true;
			// Update keeps running at timeScale 0, which is why myAds is set next.
			Time.timeScale = 0;
			myAds = true;
		}
	}

	void changeColor(){
		renderer.material.color = Color.red;
	}

	void OnTriggerEnter(Collider other){
	

		if (other.gameObject.name == "Example") {
			changeColor();
			// Disabling the collider makes each checkpoint count only once.
			this.gameObject.collider.enabled = false;
			checkPointClear += 1;
			
				// Only the instance hit at or after the tenth checkpoint sets its own flag.
				if (checkPointClear >= 10){
					isLandingClear = true;
				}
			
			if (PlayerPrefs.GetString ("Mode") == "takeOffMode") {
				if (this.gameObject.name == "level1_CheckPoint"){
					PlayerPrefs.SetInt("levelCleared_takeOff", 1);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					print("level comp ad");
					Time.timeScale = 0;
				}
				// The steps run in order and read the updated value, e.g. stored 1 with count 5
				// advances to 3 in one call.
				if (checkPointClear >= 3 && PlayerPrefs.GetInt("levelCleared_takeOff") == 1){
					PlayerPrefs.SetInt("levelCleared_takeOff", 2);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
				if (checkPointClear >= 5 && PlayerPrefs.GetInt("levelCleared_takeOff") == 2){
					PlayerPrefs.SetInt("levelCleared_takeOff", 3);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
				if (checkPointClear >= 6 && PlayerPrefs.GetInt("levelCleared_takeOff") == 3){
					PlayerPrefs.SetInt("levelCleared_takeOff", 4);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
			}
			if (PlayerPrefs.GetString ("Mode") == "landingMode") {
				if (this.gameObject.name == "l_level1_CheckPointCleared"){
					PlayerPrefs.SetInt("levelCleared_landing", 1);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
				if (checkPointClear >= 2 && PlayerPrefs.GetInt("levelCleared_landing") == 1){
					PlayerPrefs.SetInt("levelCleared_landing", 2);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
				if (checkPointClear >= 4 && PlayerPrefs.GetInt("levelCleared_landing") == 2){
					PlayerPrefs.SetInt("levelCleared_landing", 3);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
				if (checkPointClear >= 6 && PlayerPrefs.GetInt("levelCleared_landing") == 3){
					PlayerPrefs.SetInt("levelCleared_landing", 4);
					isLevelClear = true;
					HZInterstitialAd.fetch();
					HZInterstitialAd.show();
					Time.timeScale = 0;
				}
			}
		}
	}
}
