/*
 * Every frame, places the GUITexture at 5% and 88% of the screen, sized 7% each way.
 */
using UnityEngine;

public class poiotion : MonoBehaviour {

	GUITexture gui;

	void Start () {

		gui = GetComponent<GUITexture>();

	}
	
	// Update is called once per frame
	void Update () {

		gui.pixelInset = new Rect(Screen.width*0.05f, Screen.height*0.88f,
		                                  Screen.width*0.07f, Screen.height*0.07f);

	}
}
