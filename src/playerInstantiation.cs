/*
 * Spawns one Player copy at this object's x and y, with z set to -1.
 */
using UnityEngine;

public class playerInstantiation : MonoBehaviour {
	
	public GameObject Player;
	
	// Use this for initialization
	void Start () {
		Instantiate(Player, new Vector3(transform.position.x, transform.position.y, -1), transform.rotation);
	}
	
}
