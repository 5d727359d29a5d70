/*
 * Shows unlockNumber rounded to two decimals in a label whose area starts buttonWidth to the right
 * of the screen center.
 */
using UnityEngine;

public class unLockPoints : MonoBehaviour {
	
	public float unlockNumber;
	public int buttonHeight = 100;
	public int buttonWidth = 100;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI() {
		GUILayout.BeginArea (new Rect (Screen.width/2 + buttonWidth, Screen.height/2, Screen.width/2, buttonHeight));
		GUILayout.BeginHorizontal ();
		unLockText();
		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
	}
	
	void unLockText() {
		// For example, 3.14159 displays as 3.14.
		GUILayout.Label ("" + System.Math.Round(unlockNumber, 2));
	}
}
