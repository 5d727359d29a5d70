using UnityEngine;

public class SingleButton : MonoBehaviour {
	
	public string LevelToLoad;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()  {
	
	}
	
	public void SingleButtonSelection(){ //Button basic button
		// LevelToLoad must name a scene included in the build.
		Application.LoadLevel(LevelToLoad);
	}
	
	public void QuitGame(){ //Quit Button
		Application.Quit();
	}
}
