/*
 * Makes a placed block follow the mouse until the first left click; TopMenuBar's saveLevel later
 * calls saveTileData by message to store the block's transform.
 */
using UnityEngine;

public class blockLogic : MonoBehaviour {
	
	public bool isMouseDown = false;
	private GameObject nguiCamera;
	public string levelName;
	public string saveFilePath;
	public string saveTagPrefix;
	public int zAxisToSpawn = 10;

	// Use this for initialization
	void Start () {
		
		nguiCamera = GameObject.Find("Camera");
		
		createSaveFilePath();
		// Uses the current levelEditorData layer as the ray distance: 12 for background, 10 for
		// foreground.
		getLayerDistance();
	}
	
	void createSaveFilePath() {
		
		saveFilePath = Application.dataPath + "/Levels/";
		saveTagPrefix = "?tag=";

	}
	
	// Update is called once per frame
	void Update () {
		
		if (isMouseDown == false) {
			Ray touchRay = nguiCamera.camera.ScreenPointToRay(Input.mousePosition);
			Vector3 rayPoint = touchRay.GetPoint(zAxisToSpawn);
			transform.position = rayPoint;
		}
		
		if(Input.GetMouseButtonDown(0)) {
			isMouseDown = true;
			// Disabling the component stops Update, so the block stays where it was clicked.
			GetComponent<blockLogic>().enabled = false;
		}

	}
	
	void saveTileData() {
		
		// A block named 3 saves under the tag 3transform in Levels/<levelName>.txt.
		ES2.Save(transform, saveFilePath + levelName + ".txt" + saveTagPrefix + gameObject.name  + "transform");
	}
	
	void getLayerDistance() {
		
		levelEditorData LED = GameObject.Find("LevelData").GetComponent<levelEditorData>();
		
		zAxisToSpawn = LED.layerToSpawnBlock;
	}
}
