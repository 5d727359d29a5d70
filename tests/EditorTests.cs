/*
 * Tests the level editor's scripts on the stub engine: each test builds its scene by hand, feeds
 * input through Input and GUI.clicks, runs frames, and checks positions, the drawn GUI controls
 * and the level files under Application.dataPath/Levels. PickCastle and PlaceTwoBlocks hold the
 * shared setup and must run in that order, because placing blocks needs the opened editor and its
 * toolbar.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EditorTests : Scene {
	/// <summary>
	/// These are set by PickCastle and read by the tests that call it.
	/// </summary>
	MenuCreation menu;
	GameObject editor;
	toolbarSelection toolbar;

	// The level editor's scene: camera, layer data with its labels, the file panel, and the
	// inactive editor with the block toolbar and the top bar; "Castle" is picked in the panel.
	void PickCastle() {
		Add<Camera>("Camera");
		levelEditorData data = Add<levelEditorData>("LevelData");
		data.bgLayerLabel = Add<UILabel>("Layer");
		data.buildTypeLabel = Add<UILabel>("BuildType");
		editor = new GameObject("Editor");
		// The editor starts inactive; picking a level in the panel turns it on, as the first test
		// checks.
		editor.SetActive(false);
		toolbar = editor.AddComponent<toolbarSelection>();
		editor.AddComponent<TopMenuBar>();
		// The tile is kept out of the scene and used for both toolbar entries.
		GameObject tile = GameObject.Prefab("Tile");
		tile.AddComponent<blockLogic>();
		toolbar.blockTiles = new[] { tile, tile };
		menu = Add<MenuCreation>("Files");
		menu.hasChoseLevel = true;
		menu.LevelEditor = editor;
		// The file must exist before the first frame so that the panel lists Castle.txt.
		Directory.CreateDirectory(Path.GetDirectoryName(LevelFile("Castle")));
		File.WriteAllText(LevelFile("Castle"), "Castle=Castle\n");
		// Draws the panel once; the click added next is seen by the following frame, since clicks
		// are cleared at the end of each frame.
		Frames();
		GUI.clicks.Add("Castle.txt");
		// The first frame handles the click; the editor's behaviours were gathered before it
		// became active, so they only start in the second frame.
		Frames(2);
	}

	// Two blocks, first at screen centre plus 108 pixels (1 unit at orthographicSize 5), then pinned.
	void PlaceTwoBlocks() {
		toolbar.block1Select();
		toolbar.block2Select();
		// 1068 is 108 pixels right of the 960 centre; at size 5 a pixel is 10/1080 units, so 108
		// pixels make 1 unit, and y 540 is the centre, giving 0.
		Input.mousePosition = new Vector3(1068, 540, 0);
		Frames();
		// The press lasts one frame and pins the block.
		Input.mouseDown = true;
		Frames();
	}

	[Fact]
	public void PickingALevelHidesThePanelsAndOpensTheEditorOnIt() {
		PickCastle();
		Assert.True(editor.activeSelf);
		Assert.Equal("Castle", menu.selectedLevelName);
		Assert.DoesNotContain("Button Castle.txt", GUI.drawn);
		Assert.Contains("Button Save Level", GUI.drawn);
		Assert.Equal("Castle", toolbar.levelName);
	}

	[Fact]
	public void BlocksAreNamedInOrderAndCountedInThePickedLevel() {
		PickCastle();
		toolbar.block1Select();
		toolbar.block2Select();
		Assert.NotNull(GameObject.Find("1"));
		Assert.Equal("Castle", GameObject.Find("2").GetComponent<blockLogic>().levelName);
		// Each block saves the count under the blockName tag, and the ES2 stub replaces the
		// earlier line, so only blockName=2 is left.
		Assert.Equal(new[] { "Castle=Castle", "blockName=2" }, File.ReadAllLines(LevelFile("Castle")));
	}

	[Fact]
	public void NewBlockFollowsTheMouseAtTheLayerDepthUntilPinned() {
		PickCastle();
		PlaceTwoBlocks();
		Transform block = GameObject.Find("1").transform;
		// x is 1 from the mouse, and z is 12 from the Background layer.
		Assert.Equal(new Vector3(1, 0, 12), block.position);
		Input.mousePosition = new Vector3(0, 0, 0);
		Frames();
		// Once pinned, the block no longer follows the mouse.
		Assert.Equal(new Vector3(1, 0, 12), block.position);
	}

	[Fact]
	public void LayerAndBuildTypeToggle() {
		levelEditorData data = Add<levelEditorData>("LevelData");
		data.bgLayerLabel = Add<UILabel>("Layer");
		data.buildTypeLabel = Add<UILabel>("BuildType");
		Frames();
		// These are the defaults after the first frame.
		Assert.Equal(new object[] { 12, "Background", "Freeform" }, new object[] { data.layerToSpawnBlock, data.bgLayerLabel.text, data.buildTypeLabel.text });
		data.disableOtherLayerButton();
		Assert.Equal(new object[] { 10, "Foreground" }, new object[] { data.layerToSpawnBlock, data.bgLayerLabel.text });
		data.disableOtherLayerButton();
		Assert.Equal(new object[] { 12, "Background" }, new object[] { data.layerToSpawnBlock, data.bgLayerLabel.text });
		data.selectBuildType();
		Assert.Equal("Snap", data.buildTypeLabel.text);
		data.selectBuildType();
		Assert.Equal("Freeform", data.buildTypeLabel.text);
	}

	[Fact]
	public void SaveLevelAndAutoSaveWriteEachBlockAndBackLoadsMenu() {
		PickCastle();
		PlaceTwoBlocks();
		GUI.clicks.Add("Save Level");
		Frames();
		string[] lines = File.ReadAllLines(LevelFile("Castle"));
		// The stub saves a Transform as its position then its rotation, identity being (0, 0, 0,
		// 1), under the block name followed by transform.
		Assert.Contains("1transform=(1, 0, 12) (0, 0, 0, 1)", lines);
		Assert.Contains("2transform=(1, 0, 12) (0, 0, 0, 1)", lines);

		GUI.clicks.Add("Auto Save");
		Frames();
		GameObject.Find("2").transform.position = new Vector3(4, 5, 10);
		Frames();
		// With auto save on, the Save Level button is no longer drawn, and the moved block is
		// saved within one frame.
		Assert.DoesNotContain("Button Save Level", GUI.drawn);
		Assert.Contains("2transform=(4, 5, 10) (0, 0, 0, 1)", File.ReadAllLines(LevelFile("Castle")));
		GUI.clicks.Add("Back to Main Menu");
		Frames();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BottomBarSelectsTheClickedTexture() {
		BottomMenuBar bar = Add<BottomMenuBar>("Bar");
		bar.selTexts = new[] { new Texture2D { name = "Grass" }, new Texture2D { name = "Stone" }, new Texture2D { name = "Sand" } };
		GUI.clicks.Add("Sand");
		Frames();
		// Sand is the third image, at index 2.
		Assert.Equal(2, bar.selGridInt);
	}

	[Fact]
	public void SpawnButtonCopiesTheBlockAtTheMousePixels() {
		buttonToSpawn button = Add<buttonToSpawn>("Spawn");
		button.blockTest = GameObject.Prefab("Block");
		Input.mousePosition = new Vector3(300, 200, 0);
		button.onButtonClick();
		// The pixel coordinates become the world position as they are, with no camera conversion.
		Assert.Equal(new Vector3(300, 200, 0), GameObject.Find("Block(Clone)").transform.position);
	}

	[Fact]
	public void ArrowsMoveTheCameraOppositeOneAtATime() {
		KeyboardControls keys = Add<KeyboardControls>("Keys");
		keys.CameraObject = new GameObject("Camera");
		Input.keys.UnionWith(new[] { KeyCode.UpArrow, KeyCode.LeftArrow });
		Frames();
		// With Up and Left both held, only Up acts, moving the camera 0.5 down.
		Assert.Equal(new Vector3(0, -0.5f, 0), keys.CameraObject.transform.position);
		Input.keys.Clear();
		Input.keys.Add(KeyCode.RightArrow);
		Frames();
		// Right moves the camera 0.5 to the left.
		Assert.Equal(new Vector3(-0.5f, -0.5f, 0), keys.CameraObject.transform.position);
	}

	[Fact]
	public void WheelZoomsByOneWithinTheLimits() {
		MouseControl zoom = Add<MouseControl>("Zoom");
		zoom.CameraObject = new GameObject("Camera");
		Camera camera = zoom.CameraObject.AddComponent<Camera>();
		Input.scroll = 0.1f;
		Frames();
		// Scrolling 0.1 takes the size from 5 to 4, and -0.1 brings it back to 5.
		Assert.Equal(4, camera.orthographicSize);
		Input.scroll = -0.1f;
		Frames();
		Assert.Equal(5, camera.orthographicSize);
		// At size 6, scrolling out leaves the size as it is.
		camera.orthographicSize = 6;
		Input.scroll = -0.1f;
		Frames();
		Assert.Equal(6, camera.orthographicSize);
	}
}
