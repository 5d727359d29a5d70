/*
 * Draws an IMGUI level menu with a left list of level files from the Levels data folder and a
 * right panel that creates a new level file through ES2. Both panels draw only while hasChoseLevel
 * is true. Picking a file clears that flag, turns on the LevelEditor object and passes the chosen
 * name to its toolbarSelection component.
 */
using UnityEngine;

public class MenuCreation : MonoBehaviour {

	public GUISkin skin;
	public float buttonHeight = 50;
	public string levelName = ""; 
	public int fileToLoad;
	public string[] filesInFolder;
	private Vector2 scrollPosition;
	public string selectedLevelName;
	public string ShareInstructions;
	public bool hasChoseLevel = false;
	public GameObject LevelEditor;
	// Use this for initialization
	
	void Start () {
		
		// Read once per scene load; the buttons in GetFileNamesInLevelsFolder are built from this
		// array.
		filesInFolder = ES2.GetFiles(Application.dataPath + "/Levels/","*.txt");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI() { 
		
		GUI.skin = skin; 
		
		if (hasChoseLevel == true) {
			EditLevelPanel();
			LevelCreationPanel();
		}
	
	}
	
	void ShareLevelInstructions() {
		
			GUILayout.Box("Steam Workshop and Sharing");
			ShareInstructions = GUILayout.TextArea(ShareInstructions, 100);
	}
	
	//Level Creation Panel
	
	void LevelCreationPanel() {
	
		GUILayout.BeginArea (new Rect (Screen.width / 3, 0 , Screen.width / 2, Screen.height));
 
		GUILayout.Space(10);
		GUILayout.Box ("Create A Level");
		
		GUILayout.Space(20);
		  
		GUILayout.BeginHorizontal ();
		
		GUILayout.Label("Level Name:", GUILayout.Width(100), GUILayout.Height(buttonHeight));
		
		 
		// Limited to 30 characters; the text becomes the file name Levels/<name>.txt.
		levelName = GUILayout.TextField(levelName,30);
		
		GUILayout.EndHorizontal();
	
		if (GUILayout.Button("Create Level", GUILayout.Height(buttonHeight))) {
			
			if (ES2.Exists(Application.dataPath + "/Levels/" + levelName + ".txt")){
				Debug.LogError("File Exists:" + Application.dataPath + "/Levels/" + levelName + ".txt");
			} else {
					
					 createFileData();
				
			}
		
			   
		   }	 
		   
		GUILayout.Space(10);
		
		ShareLevelInstructions();
	
		GUILayout.EndArea ();
	}
	
	void createFileData() {
		
			// Stores the name under a tag equal to the name, so "Cave" is written to
			// Levels/Cave.txt?tag=Cave. Reloading the current scene reruns Start, which makes the
			// list show the new file.
			ES2.Save(levelName, Application.dataPath + "/Levels/" + levelName + ".txt?tag="+levelName);
			Application.LoadLevel(Application.loadedLevelName);
			Debug.Log("Level Created");
	}
	
	
	
	//Load File Panel
	
	void EditLevelPanel(){
		
		GUILayout.BeginArea (new Rect (0, 0 , Screen.width / 4, Screen.height ));
		
		GUILayout.Space(10);
	
		if (GUILayout.Button("Main Menu", GUILayout.Height(buttonHeight))) {
		Application.LoadLevel("Menu"); 
		
		}
		GUILayout.Box("Edit A Level");
		
		GUILayout.Space(10);
		
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height - buttonHeight));
		
		GetFileNamesInLevelsFolder();
		
		
		GUILayout.EndScrollView();
		
		GUILayout.EndArea ();
		
	}
	
	void GetFileNamesInLevelsFolder(){
		
		foreach(string files in filesInFolder) {
			
			if (GUILayout.Button("" + files, GUILayout.Height(buttonHeight))){
				// Strips .txt so the editor gets the bare level name it builds save paths from;
				// clearing hasChoseLevel hides both panels from the next OnGUI on.
				string selected = files.Replace(".txt", "");
				selectedLevelName = selected;
					hasChoseLevel = false;
				LevelEditor.SetActive(true);
				LevelEditor.GetComponent<toolbarSelection>().levelName = selectedLevelName;
			Debug.Log(selected);
			}
			
		}
		
	}
}
