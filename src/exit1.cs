/*
 * Logs a warning when an object tagged Player leaves this trigger volume.
 */
using UnityEngine;

public class exit1 : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerExit( Collider other ) {
			
			if(other.gameObject.tag=="Player" )
			{
				
				Debug.Log("you are going to BARMUDA triangle go back");
				
			}

	}
	


}
