/*
 * Zooms an orthographic camera with the scroll wheel by one size unit per frame of scrolling, and
 * clamps the size every frame.
 */
using UnityEngine;

public class MouseControl : MonoBehaviour {
	
	public GameObject CameraObject;
	public int orthographicSizeMin = 1;
	public int orthographicSizeMax = 6;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetAxis("Mouse ScrollWheel") > 0 )
		{
			// Scrolling forward shrinks the size, which zooms in.
			CameraObject.camera.orthographicSize--;
		}
		
		if (Input.GetAxis("Mouse ScrollWheel") < 0)  // back

		{
			CameraObject.camera.orthographicSize++;
		}
		
		CameraObject.camera.orthographicSize = Mathf.Clamp(CameraObject.camera.orthographicSize, orthographicSizeMin, orthographicSizeMax);
		
	}
}
