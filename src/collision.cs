/*
 * Ends the game on contact: a trigger or physical hit sets the static IsGameOver flag that the
 * throttle and gameplay GUI read, and shows an interstitial ad.
 */
using UnityEngine;  

public class collision : MonoBehaviour 
{

	public Transform other;
	
	
	private string status = string.Empty;
	
	public static bool IsGameOver;
	private float myTimer = 90.0f;
	private string textTime = string.Empty;
	private int score;
	
	private int minutes;
	private int seconds;
	private int fraction;
	
	private bool isDeathAds = true;
	// Use this for initialization
	void Start () 
	{
		IsGameOver = false;
		isDeathAds = true;

	}
	
	// Update is called once per frame
	void Update () 
	{
		

	}
	void OnTriggerEnter( Collider collision)
    {
        // The game ends if the other object is tagged Player or if this object itself is tagged
        // ground, so a ground object ends it on any contact.
        if(collision.gameObject.tag=="Player" || gameObject.tag=="ground")
        {
            IsGameOver = true;
            // isDeathAds belongs to each instance, so each such object shows the ad at most once.
            if (isDeathAds) {
                    print ("ads");
					HZInterstitialAd.fetch ("default");
					HZInterstitialAd.show("default");
                    isDeathAds = false;
                }
		 }
    }
    void OnCollisionEnter( Collision other)
    {
        if (other.gameObject.tag == "Player" || gameObject.tag == "ground") {
            IsGameOver = true;
            if (isDeathAds) {
                    print ("ads");
					HZInterstitialAd.fetch ("default");
					HZInterstitialAd.show("default");
                    isDeathAds = false;
                }
        }
    }
	
	void OnGUI()
	{

	}
}
