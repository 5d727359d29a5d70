using UnityEngine;

public class BottomMenuBar : MonoBehaviour {
	
	public GUISkin skin;
	private Vector2 hSbarValue;
	public int selGridInt = 0;
	public Texture2D[] selTexts;
	
	// in case you need to adjust the following things:
	public float BarPosition = 100f;
	public float ButtonHeight = 100f;
	public float ToolbarHeight = 100f;
	public float ToolbarWidth = 100f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnGUI() {
		GUI.skin = skin;
		// With the defaults of 100 and 100 on a 1080 pixel screen, the bar spans y 980 to 1080.
		GUILayout.BeginArea( new Rect(0,Screen.height - BarPosition,Screen.width, ButtonHeight));
		GUILayout.BeginHorizontal();
		
		// The horizontal scrollbar is always shown and the vertical one never, so a wide toolbar
		// scrolls sideways.
		hSbarValue = GUILayout.BeginScrollView(hSbarValue, true, false, GUILayout.Width(Screen.width));
		
		// Holds the index of the pressed texture in selTexts.
		selGridInt = GUILayout.Toolbar (selGridInt, selTexts, GUILayout.Height (ToolbarHeight));
		
		GUILayout.EndScrollView();
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
	}
}
