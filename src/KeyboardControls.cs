/*
 * Pans the target camera object with the arrow keys by a fixed local-space step each frame, so the
 * speed depends on frame rate.
 */
using UnityEngine;

public class KeyboardControls : MonoBehaviour {
	
	public GameObject CameraObject;
	public float keyboardMovement = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// When several arrows are held, only the first in the order up, down, left, right moves
		// the camera; each one moves it opposite to its arrow.
		if (Input.GetKey(KeyCode.UpArrow)) {
			
			CameraObject.transform.Translate(0, -keyboardMovement, 0); 
			
		} else if (Input.GetKey(KeyCode.DownArrow)) {
			
			CameraObject.transform.Translate(0, keyboardMovement, 0); 
			
		} else if (Input.GetKey(KeyCode.LeftArrow)) {
			
			CameraObject.transform.Translate(keyboardMovement, 0, 0); 
			
		} else if (Input.GetKey(KeyCode.RightArrow)) {
			
			CameraObject.transform.Translate(-keyboardMovement, 0, 0); 
			
		}
		
		
		
	}
}
