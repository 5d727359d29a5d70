/*
 * Moves any overlapping collider whose tag matches tagToTeleport to the receiver object's
 * position; objects flagged as receivers only log.
 */
using UnityEngine;

public class Teleport : MonoBehaviour {
	
	public GameObject TeleportReciever;
	public bool isReciever = false;
	public string tagToTeleport = "canTeleport";
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (isReciever == false) {
			if (other.tag == tagToTeleport){
				
				// Runs on every physics step while the overlap lasts.
				other.transform.position = TeleportReciever.transform.position;
				
				Debug.Log("Teleporting Player");
			}
		}
		else 
			Debug.Log("Do Nothing");
	}
}
