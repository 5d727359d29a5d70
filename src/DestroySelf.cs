using UnityEngine;

public class DestroySelf : MonoBehaviour {
	
	public float timeBeforeIDestroy = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counts down in seconds; the object goes on the first frame below zero.
		timeBeforeIDestroy -= Time.deltaTime;
		if (timeBeforeIDestroy < 0){
			Destroy(gameObject);
		}
	
	}
}
