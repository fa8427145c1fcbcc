/*
 * On every collision, flags game over if the other object is on layer 8, then shows an
 * interstitial ad.
 */
using UnityEngine;

public class collisionBuilding : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
		
		  {
				
				if(col.gameObject.layer==8)
				{ 

					collision.IsGameOver = true;
					
				}
				
				HZInterstitialAd.fetch("default");
				HZInterstitialAd.show("default");
				
				

		   }


}
