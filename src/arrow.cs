/*
 * Turns this object every frame to face the target's position.
 */
using UnityEngine;

public class arrow : MonoBehaviour {

	public GameObject target;
		
	void Start () {
	
	}
	
	void Update () {

		transform.LookAt(target.transform.position);

	}
}
