using UnityEngine;

public class navAgent : MonoBehaviour {

	public Transform target;
	
	NavMeshAgent agent;
		
	void Start () {
		
		// During Start let's get a reference to the Navmesh agent attached to this GameObject
		agent = gameObject.GetComponent<NavMeshAgent>();		
	}
	
	void Update () {

		// Destination is reset every frame so the agent follows a moving target.
		agent.SetDestination(target.position);
	}

}
