using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	
	public GameObject PlayerToFollow;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps its own z, so the camera stays in front of the player's depth.
		transform.position = new Vector3(PlayerToFollow.transform.position.x, PlayerToFollow.transform.position.y, transform.position.z);
	}
}
