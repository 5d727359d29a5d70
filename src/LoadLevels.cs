/*
 * Loads scenes by name from the levels array, with one public method per entry so each can be
 * wired to its own menu button.
 */
using UnityEngine;

public class LoadLevels : MonoBehaviour {

	/// <summary>
	/// Each method reads a fixed index, so LevelFourteen needs at least 14 entries; with a shorter
	/// array the matching call throws an index error.
	/// </summary>
	public string[] levels;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void LevelOne() {
		// Index 0; the later methods follow the same pattern up to index 13.
		Application.LoadLevel(levels[0]);
	}
	
	public void LevelTwo() {
		Application.LoadLevel(levels[1]);
	}
	
	public void LevelThree() {
		Application.LoadLevel(levels[2]);
	}

	public void LevelFour() {
		Application.LoadLevel(levels[3]);
	}
	
	public void LevelFive() {
		Application.LoadLevel(levels[4]);
	}
	
	public void LevelSix() {
		Application.LoadLevel(levels[5]);
	}
	
	public void LevelSeven() {
		Application.LoadLevel(levels[6]);
	}
	
	public void LevelEight() {
		Application.LoadLevel(levels[7]);
	}
	
	public void LevelNine() {
		Application.LoadLevel(levels[8]);
	}
	
	public void LevelTen() {
		Application.LoadLevel(levels[9]);
	}
	
	public void LevelEleven() {
		Application.LoadLevel(levels[10]);
	}
	
	public void LevelTweleve() {
		Application.LoadLevel(levels[11]);
	}
	
	public void LevelThirteen() {
		Application.LoadLevel(levels[12]);
	}
	
	public void LevelFourteen() {
		Application.LoadLevel(levels[13]);
	}
	
}
