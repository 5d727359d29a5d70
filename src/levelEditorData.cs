/*
 * Holds the editor's layer and build-type toggles and keeps their UI labels in step; blockLogic
 * reads layerToSpawnBlock as its spawn depth.
 */
using UnityEngine;

public class levelEditorData : MonoBehaviour {
	
	public UILabel bgLayerLabel;
	public UILabel buildTypeLabel;
	public int layerToSpawnBlock = 10;
	private int fgLayerToSpawn = 10;
	private int bgLayerToSpawn = 12;
	private bool buildType = true;
	private bool backgroundLayerSelected = true;
	// Use this for initialization
	void Start () {
		
		setStartParameters();
	
	}
	
	void setStartParameters() {
		
		
		// Starts on the background layer, overriding the initializer: layerToSpawnBlock becomes
		// 12.
		layerToSpawnBlock = bgLayerToSpawn;
		
		bgLayerLabel.text = "Background";
		buildTypeLabel.text = "Freeform";
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void selectBuildType() {
		
		// Each call flips the label between Freeform and Snap.
		buildType = !buildType;

		if (buildType == false) {
			buildTypeLabel.text = "Snap"; 
		} else {
			buildTypeLabel.text = "Freeform";
		}
	}
	
	public void disableOtherLayerButton() {
		
		// Each call flips the layer from Background (12) to Foreground (10) and back.
		backgroundLayerSelected = !backgroundLayerSelected;
		
		if (backgroundLayerSelected == false) {
			bgLayerLabel.text = "Foreground";
			layerToSpawnBlock = fgLayerToSpawn;
			
		} else {
			bgLayerLabel.text = "Background";
			layerToSpawnBlock = bgLayerToSpawn;
			
		}
	}
}
