using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time, each on a new scene and data folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable {
	protected Scene() {
		Engine.scene.Clear();
		Engine.loader = null;
		Engine.quit = false;
		Input.keys.Clear();
		Input.mousePosition = new Vector3();
		Application.dataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
	}

	public void Dispose() {
		if (Directory.Exists(Application.dataPath)) Directory.Delete(Application.dataPath, true);
	}

	protected static T Add<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	protected static void Frames(int count = 1) {
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	/// <summary>A UI button's click, then the frame that carries out the level load it asks for.</summary>
	protected static string Press(Component script, string method) {
		script.gameObject.SendMessage(method);
		Frames();
		return Application.loadedLevelName;
	}

	protected static string LevelFile(string level) { return Path.Combine(Application.dataPath, "Levels", level + ".txt"); }
}
