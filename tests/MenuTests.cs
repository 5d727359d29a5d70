/*
 * Tests the menu scripts by sending each button's message through Press and checking the level
 * that the next frame loads, the quit flag, the screen mode and the drawn labels. The last test
 * drives the level-file panel through a loader that adds a new panel on every load.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Scene {
	[Fact]
	public void MainMenuButtonsLoadTheirLevelsAndExitQuits() {
		MainMenuButtons menu = Add<MainMenuButtons>("Menu");
		menu.PlayButtonLevelToLoad = "Play";
		menu.LevelEditorButtonLevelToLoad = "Editor";
		menu.OptionsButtonLevelToLoad = "Options";
		menu.CreditsButtonLevelToLoad = "Credits";
		// Press returns the level that is loaded by the frame after the message.
		Assert.Equal("Play", Press(menu, "PlayButtonAction"));
		Assert.Equal("Editor", Press(menu, "LevelEditorButtonAction"));
		Assert.Equal("Options", Press(menu, "OptionsButtonAction"));
		Assert.Equal("Credits", Press(menu, "CreditsButtonAction"));
		Press(menu, "ExitButtonAction");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SingleButtonLoadsItsLevelAndQuits() {
		SingleButton button = Add<SingleButton>("Button");
		button.LevelToLoad = "Intro";
		Assert.Equal("Intro", Press(button, "SingleButtonSelection"));
		Press(button, "QuitGame");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EachLevelButtonLoadsItsIndex() {
		// These are the method names for levels 0 to 13, in order.
		string[] buttons = { "LevelOne", "LevelTwo", "LevelThree", "LevelFour", "LevelFive", "LevelSix", "LevelSeven",
			"LevelEight", "LevelNine", "LevelTen", "LevelEleven", "LevelTweleve", "LevelThirteen", "LevelFourteen" };
		LoadLevels select = Add<LoadLevels>("Select");
		select.levels = new string[14];
		for (int i = 0; i < 14; i++) select.levels[i] = "Level" + i;
		for (int i = 0; i < 14; i++) Assert.Equal("Level" + i, Press(select, buttons[i]));
	}

	[Fact]
	public void EachOptionSetsItsMode() {
		OptionsMenuButtons options = Add<OptionsMenuButtons>("Options");
		Press(options, "FullScreenMode");
		Assert.True(Screen.fullScreen);
		Press(options, "WindowedMode");
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void UnlockPointsShowTwoPlaces() {
		Add<unLockPoints>("Points").unlockNumber = 3.14159f;
		Frames();
		// 3.14159 is shown with two decimals.
		Assert.Contains("Label 3.14", GUI.drawn);
	}

	[Fact]
	public void LevelFilesAreListedCreatedOnceAndMainMenuLoads() {
		MenuCreation menu = null;
		// Each load adds a new panel, so menu always holds the latest one.
		Engine.loader = level => {
			menu = Add<MenuCreation>("Files");
			menu.hasChoseLevel = true;
		};
		Directory.CreateDirectory(Path.GetDirectoryName(LevelFile("Old")));
		File.WriteAllText(LevelFile("Old"), "kept");
		Engine.Load("Editor");
		Frames();
		// Only the existing file is listed, already on the first frame.
		Assert.Equal(new[] { "Old.txt" }, menu.filesInFolder);

		MenuCreation first = menu;
		GUI.typed[0] = "New";
		// Text controls go by draw order: first the level name, then 120 characters for the
		// instructions, which are cut to 100.
		GUI.typed[1] = new string('a', 120);
		GUI.clicks.Add("Create Level");
		// The first frame creates the level and asks for a reload, and the second draws the new
		// panel, which lists New.txt.
		Frames(2);
		Assert.Equal(100, first.ShareInstructions.Length);
		Assert.NotSame(first, menu);
		Assert.Contains("Button New.txt", GUI.drawn);
		Assert.Equal("New=New", File.ReadAllText(LevelFile("New")).Trim());

		GUI.typed[0] = "Old";
		GUI.clicks.Add("Create Level");
		Frames();
		// An existing name leaves its file untouched.
		Assert.Equal("kept", File.ReadAllText(LevelFile("Old")));
		GUI.clicks.Add("Main Menu");
		Frames();
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
