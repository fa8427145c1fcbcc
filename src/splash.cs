/*
 * Draws a full-screen splash image while scene 1 loads in the background.
 */
using UnityEngine;

public class splash : MonoBehaviour {
	
	AsyncOperation async;
	
	public Texture splashImg;
	
	void Start ()
	{
		Application.LoadLevelAsync(1);
	}

	void Update ()
	{


	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),splashImg);
	}
	
}
