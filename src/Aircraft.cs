using UnityEngine;

/// <summary>
/// The player's plane: its speed and altitude for the HUD, in whole units. Once the round is over
/// the plane leaves the scene, which is what gui_gamePlay waits for to show the game-over dialog.
/// </summary>
public class Aircraft : MonoBehaviour {

	public static int speed_result;
	public static int altitude_result;

	void Update () {
		speed_result = (int)GetComponent<Rigidbody>().velocity.magnitude;
		altitude_result = (int)transform.position.y;

		if(collision.IsGameOver)
		{
			gameObject.SetActive(false);
		}
	}
}
