/*
 * Shows the brake button only while on the runway before game over; holding the brake raises the
 * plane's drag 0.1 per physics step up to just over 5, and releasing resets it to 0.055.
 */
using UnityEngine;

public class playGUIController : MonoBehaviour {

	bool isBrake;
	GameObject playerPlane;
	public GameObject brakeButton;
	
	
	void Start () 
	{
		playerPlane = GameObject.Find("Example");
		
		isBrake = false;
	}
	
	void FixedUpdate ()
	{
		if(WheelAudio.onRunway && !collision.IsGameOver)
		{
			brakeButton.SetActive(true);
		}
		else{
			
			brakeButton.SetActive(false);
		}
		
		if(isBrake && playerPlane.GetComponent<Rigidbody>().drag<=5)
		{
			playerPlane.GetComponent<Rigidbody>().drag+=0.1f;
		}

		if(!isBrake && playerPlane!=null)
		{
			playerPlane.GetComponent<Rigidbody>().drag=0.055f;
		}


	}
	public void OnEnter()
	{
		isBrake=true;
	}
	
	public void OnExit()
	{
		isBrake=false;
	}
}
