using UnityEngine;

public class MainMenuButtons : MonoBehaviour {
	
	/// <summary>
	/// Each field must name a scene added to the build, or LoadLevel fails.
	/// </summary>
	public string PlayButtonLevelToLoad;
	public string CreditsButtonLevelToLoad;
	public string OptionsButtonLevelToLoad;
	public string LevelEditorButtonLevelToLoad;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PlayButtonAction(){
		//Load play level
		Application.LoadLevel(PlayButtonLevelToLoad);
		
	}
	
	public void LevelEditorButtonAction(){
		//Load level editor
		Application.LoadLevel(LevelEditorButtonLevelToLoad);
		
	}
	
	public void OptionsButtonAction(){
		//Load options level
		Application.LoadLevel(OptionsButtonLevelToLoad);
	}
	
	public void CreditsButtonAction(){
		//Load Credits
			Application.LoadLevel(CreditsButtonLevelToLoad);
	}
	
	public void ExitButtonAction(){
		// Has no effect in the editor or web player.
		Application.Quit();
	}
}
