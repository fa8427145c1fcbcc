using UnityEngine;

/// <summary>
/// A wheel of the plane: onRunway holds from its contact with the runway until it leaves it.
/// Static, so Start clears it for each round.
/// </summary>
public class WheelAudio : MonoBehaviour {

	public static bool onRunway;

	void Start () {
		onRunway = false;
	}

	void OnCollisionEnter(Collision other) {
		onRunway = true;
	}

	void OnCollisionExit(Collision other) {
		onRunway = false;
	}
}
