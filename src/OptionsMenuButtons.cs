using UnityEngine;

public class OptionsMenuButtons : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Both methods flip the current state rather than setting a fixed one.
	/// </summary>
	public void FullScreenMode(){
		
		Screen.fullScreen = !Screen.fullScreen;
	}
	
	public void WindowedMode(){
		
		Screen.fullScreen = !Screen.fullScreen;
		
	}
}
