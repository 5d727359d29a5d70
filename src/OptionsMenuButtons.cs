using UnityEngine;

public class OptionsMenuButtons : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each method sets its own mode.
	/// </summary>
	public void FullScreenMode(){
		
		Screen.fullScreen = true;
	}
	
	public void WindowedMode(){
		
		Screen.fullScreen = false;
		
	}
}
