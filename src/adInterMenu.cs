/*
 * Starts the Heyzap ads SDK with options disabled when this component starts.
 */
using UnityEngine;
using UnityEngine.UI;


public class adInterMenu : MonoBehaviour {

    void Start () {
        HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
    }
	void Update () {
	
	}
}
