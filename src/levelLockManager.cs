using UnityEngine;

public class levelLockManager : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
			
			// Pressing A deletes both progress keys. The menu then relocks every level the next
			// time a mode is chosen.
			if(Input.GetKeyDown(KeyCode.A))
			{
				PlayerPrefs.DeleteKey("levelCleared_landing");
				
				PlayerPrefs.DeleteKey("levelCleared_takeOff");

			}
		
	}
	
	

}
