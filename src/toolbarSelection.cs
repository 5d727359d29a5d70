/*
 * Creates block prefabs for the level editor's toolbar buttons, naming each clone with a running
 * count and tying it to the level being edited.
 */
using UnityEngine;

public class toolbarSelection : MonoBehaviour {
	
	public GameObject[] blockTiles;
	public string saveFilePath;
	public string saveTagPrefix;
	public string levelName;
	
	private int blockNames;
	
	// Use this for initialization
	void Start () {
		
		createSaveFilePath();
	
	}
	
	void createSaveFilePath() {
		
		saveFilePath = Application.dataPath + "/Levels/";
		saveTagPrefix = "?tag=";

	}
	
	void Update () {
		
	}
	
	
	void createBlock(int blockToPlace) {
		
		// The counter is raised before the block is created, so the first block is named 1; the
		// new count is saved under the tag blockName in Levels/<levelName>.txt.
		addBlockName();
		
		Object BlockClone = Instantiate(blockTiles[blockToPlace], transform.position, Quaternion.identity);
		BlockClone.name = (""+ blockNames);
		((GameObject)BlockClone).GetComponent<blockLogic>().levelName = levelName;
		Debug.Log("Created: " + blockTiles[blockToPlace]);
	}
	
	void addBlockName() {
		
		blockNames++;
		
		ES2.Save(blockNames, saveFilePath + levelName + ".txt" + saveTagPrefix + "blockName");
		
	}
	
	// Button Functions
	
	public void block1Select() {
		
		createBlock(0);
	}

	public void block2Select() {
		
		createBlock(1);
	}

}
