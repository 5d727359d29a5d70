using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	
	public GameObject PlayerToFollow;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Copies z too, so the camera ends up at the player's depth.
		transform.position = PlayerToFollow.transform.position;
	}
}
