/*
 * Draws a vertical throttle lever at the right edge of the screen and lets one finger drag it,
 * turning the finger's height into position.y. Start places the lever by game mode, Update follows
 * the grabbing finger and moves the lever, and OnGUI draws the track and lever unless the game is
 * over or paused. The rectangles use GUI coordinates, with y measured down from the top, while
 * touch positions are measured up from the bottom.
 */
using UnityEngine;


public class Throttle : MonoBehaviour 
{
	private GUITexture gui;
	public Texture joyBG;
	public Texture gearTexture;
	public Vector2 position ;
	private Rect gearRect ;
	private Rect gearRectTrans;
	private Rect defaultRect;
	private float y ;
	private Vector2 touchPos;
	private bool startSession;
	private int startSessionid;
	private int startSessionFinger;
	private float gearY;
	private float gearTransY;
	private bool airTouchLock;


	// Use this for initialization
	void Start () 
	{
		gui = GetComponent<GUITexture>();
		airTouchLock = false;
		position.x = 0f;
		position.y = 0f;
		y = 0f;
		startSession = false;
		// In landing or mid-air mode the lever starts at 0.6 of screen height, the same top end
		// Update snaps to, with position.y preset.
		if(menu.landingMode || menu.midAirMode)
		{
			gearY = Screen.height *.6f;
			position.y = -88f;
			airTouchLock = true;
		}
		else
		{
			gearY = Screen.height * .725f;
		}
		gearRect = new Rect(Screen.width * 0.8f, gearY  ,Screen.width* .15f, Screen.height * .05f);
		// The grab area starts 2.5% of screen height above the lever's top and is 10% tall, so a
		// touch need not land exactly on the lever.
		gearRectTrans = new Rect(Screen.width* .8f, gearY - Screen.height *0.025f , Screen.width * 0.15f, Screen.height * 0.1f);
	}
	void Update () 
	{
		//touch based
		if(position.y<10000f && Application.loadedLevel==1)
		{
			position.y = position.y - 200f;	
		}

		for(int i=0;i< Input.touchCount;i++)
		{
			Touch touch = Input.GetTouch(i);
			// Flips the touch y into GUI space so it can be tested against the GUI rectangles.
			touchPos = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if(gearRectTrans.Contains(touchPos))
			{
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					startSession = true;
					startSessionid = i;
					startSessionFinger = touch.fingerId;
				}	
			}
			// The lever follows its finger, whose index shifts when another finger lifts.
			if(touch.fingerId == startSessionFinger)
				startSessionid = i;

		}
		if(startSession)
		{
			if(airTouchLock)
			{
				airTouchLock = false;
			}
			// Centres the lever on the finger: on a 1000-pixel screen with the touch at y=300,
			// gearY = 1000 - 300 - 25 = 675.
			gearY = Screen.height - Input.GetTouch(startSessionid).position.y - Screen.height *0.025f;
			if(Input.GetTouch(startSessionid).position.y < Screen.height * 0.4f)
				{
				if(Input.GetTouch(startSessionid).position.y > Screen.height * 0.1f)
					{
					// Only touches strictly between 10% and 40% of screen height change
					// position.y; at y=300 on 1000 pixels it becomes 275 - 300 = -25, so it stays
					// between -125 and 175.
					position.y = Screen.height * 0.275f - Input.GetTouch(startSessionid).position.y;	
					}
				}
			gearRect = new Rect(Screen.width * 0.8f, gearY  ,Screen.width* .15f, Screen.height * .05f);
		gearRectTrans = new Rect(Screen.width* .8f, gearY - Screen.height *0.025f , Screen.width * 0.15f, Screen.height * 0.1f);
			// Outside that band the lever snaps to the track ends at 0.6 or 0.85 of height; the
			// rectangles just built use the unclamped gearY, and OnGUI rebuilds them.
			if(Input.GetTouch(startSessionid).position.y > Screen.height * 0.4f)
			{
				gearY = Screen.height * 0.6f;
			}
			else if(Input.GetTouch(startSessionid).position.y < Screen.height * 0.1f)
			{
				gearY = Screen.height * 0.85f;
			}
			if(Input.GetTouch(startSessionid).phase == TouchPhase.Ended || Input.GetTouch(startSessionid).phase == TouchPhase.Canceled)
			{
				startSession =  false;
			}
		}
	}
	void OnGUI()
	{
		if(!collision.IsGameOver && !gui_gamePlay.IsPause)
		{

		gearRect = new Rect(Screen.width * 0.815f, gearY  , Screen.width* .12f, Screen.height * .07f);

		gearRectTrans = new Rect(Screen.width* .8f, gearY - Screen.height *0.025f , Screen.width * 0.15f, Screen.height * 0.1f);
		GUI.DrawTexture(new Rect(Screen.width * .85f,Screen.height *0.6f, Screen.width* .05f, Screen.height * .3f), joyBG);
		GUI.DrawTexture(gearRect, gearTexture);
		}
	}
}
