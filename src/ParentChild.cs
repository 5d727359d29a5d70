using UnityEngine;

public class ParentChild : MonoBehaviour {
	
	GameObject ParentObject;
	public string ObjectToFind;

	// Use this for initialization
	void Start () {
		// Needs an active object named ObjectToFind when Start runs.
		ParentObject = GameObject.Find(ObjectToFind);
		transform.parent = ParentObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
