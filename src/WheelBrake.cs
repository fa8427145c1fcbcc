/*
 * Applies brake torque to the attached WheelCollider and keeps a "BreakOn" preference stored.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/External/Wheel Brake")]
[RequireComponent (typeof (WheelCollider))]
public class WheelBrake : MonoBehaviour
{
	public Texture texbreak,texbreakOn;
	bool Ispress=false;
	public GUISkin guiSkin;
	private WheelCollider Wheel;
	public float BrakeTorque = 10000f;
	[HideInInspector]
	public InputController Controller = new InputController ();
	
	void Start ()
	{
		Wheel = GetComponent<WheelCollider> ();
		// Any stored value other than "False", including no value, is saved as "True".
		if(PlayerPrefs.GetString("BreakOn") =="False"){
			PlayerPrefs.SetString("BreakOn","False");
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetString("BreakOn","True");
			PlayerPrefs.Save();
		}
	}
	
	void Update ()
	{
		if (null != Wheel && Ispress) {
			// Set brake torque based on manual input.
			if (Controller.SetManualInputButtonPressed (Ispress)) {
				Wheel.brakeTorque = BrakeTorque;
			} else {
				Wheel.brakeTorque = 0f;
			}
		}
	}
	
	void OnGUI(){
   
	}
}
