/*
 * Keeps roll and pitch out of the 70 to 90 degree band on either side by snapping the angle back
 * each frame.
 */
using UnityEngine;

public class rotationRestriction : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(gameObject.transform.eulerAngles.z>=70)
		{
			if(gameObject.transform.eulerAngles.z<=90)
			{
				
				gameObject.transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 69);
			}
		}
		
		// eulerAngles read back in 0 to 360, so a roll of -80 appears as 280 and is caught here;
		// the -69 written is stored as 291.
		if(gameObject.transform.eulerAngles.z<=290)
		{
			if(gameObject.transform.eulerAngles.z>=270)
			{
				
				gameObject.transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, -69);
			}
		}
		
		if(gameObject.transform.eulerAngles.x>=70)
		{
			if(gameObject.transform.eulerAngles.x<=90)
			{
			
				gameObject.transform.eulerAngles = new Vector3(69, transform.eulerAngles.y, transform.eulerAngles.z);
			}
		}
		
		if(gameObject.transform.eulerAngles.x<=290)
		{
			if(gameObject.transform.eulerAngles.x>=270)
			{
			gameObject.transform.eulerAngles = new Vector3(-69, transform.eulerAngles.y, transform.eulerAngles.z);
			}
		}

	}
}
