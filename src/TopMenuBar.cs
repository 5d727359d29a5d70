using UnityEngine;

public class TopMenuBar : MonoBehaviour {
	
	public GUISkin skin;
	public float ButtonHeight = 100f;
	private bool autoSave = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (autoSave == true) {
			saveLevel();
		}
	}
	
	void saveLevel() {
		foreach (blockLogic block in FindObjectsOfType(typeof(blockLogic))) {
			block.gameObject.SendMessage("saveTileData");
		}
	}
	
	void OnGUI() {
		
		GUI.skin = skin; 
		
		// The area is fixed at 200 pixels tall, so a ButtonHeight above 200 is cut off.
		GUILayout.BeginArea (new Rect (0, 0 , Screen.width, 200));
		
		GUILayout.BeginHorizontal ();
		
		// Save Level Button
		if (autoSave == false) {   // if autosave button is off
			
			if (GUILayout.Button("Save Level", GUILayout.Height(ButtonHeight))) {
				Debug.Log("Save level");
				saveLevel();
			}
		}
		
	//Auto Save Toggle
		autoSave= GUILayout.Toggle(autoSave, "Auto Save");
		
	//Help Button
		if (GUILayout.Button("Help Button", GUILayout.Height(ButtonHeight))) {
			Debug.Log("Help Button");
		}
		
	//Back to Main Menu Button
		if (GUILayout.Button("Back to Main Menu", GUILayout.Height(ButtonHeight))) {
			Debug.Log("Back to Main Menu Button");
			Application.LoadLevel("Menu");
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndArea();

	}
}
