// The Play host: plays the Unity engine's part for the scripts of src/, on the stand-in of stubs/.
// dotnet run --project examples/Play -- FOLDER LEVEL; README.md lists the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads commands, one a line, from a level's scene file when that level loads and then from
/// standard input, and turns each into a call on the stub engine; the first word of a line picks
/// the action.
/// </summary>
static class Play {
	/// <summary>
	/// Names given by the object and prefab commands of the current level, kept here because
	/// GameObject.Find sees only scene objects and never prefabs; cleared on each load.
	/// </summary>
	static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	static void Main(string[] args) {
		// float.Parse and Convert.ChangeType follow the current culture, so this makes a number
		// such as 0.5 read the same on every machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.dataPath = args[0];
		// Engine.Load calls this for the first level and for each level a script asks for with
		// Application.LoadLevel; each line of FOLDER/LEVEL.scene then runs as a command.
		Engine.loader = level => {
			objects.Clear();
			string scene = Path.Combine(args[0], level + ".scene");
			if (!File.Exists(scene)) Console.WriteLine("No " + scene + ": the scene is empty");
			else foreach (string line in File.ReadAllLines(scene)) Run(line);
		};
		Engine.Load(args[1]);
		string command;
		while (!Engine.quit && (command = Console.ReadLine()) != null) Run(command);
	}

	static void Run(string line) {
		string[] w = line.Trim().Split(' ');
		// The words after the command, spaces kept: after the field for set, after the index for
		// type, otherwise after the command word, so "click Save Level" gives "Save Level".
		string rest = string.Join(" ", w.Skip(w[0] == "set" ? 4 : w[0] == "type" ? 2 : 1));
		try {
			switch (w[0]) {
				case "object":
					objects[w[1]] = new GameObject(w[1]);
					if (w.Length > 4) objects[w[1]].transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
					break;
				case "prefab": objects[w[1]] = GameObject.Prefab(w[1]); break;
				// Takes the first type of that name in the src scripts' assembly, then in the stub
				// engine's; if neither has it, First throws and the catch below reports it.
				case "add": Find(w[1]).AddComponent(typeof(MenuCreation).Assembly.GetTypes().Concat(typeof(Camera).Assembly.GetTypes()).First(t => t.Name == w[2])); break;
				case "set":
					// Takes the first component whose class name matches; GetField sees only
					// public fields, and an unknown name leaves field null, so SetValue throws
					// into the catch.
					Component c = Find(w[1]).components.First(x => x.GetType().Name == w[2]);
					FieldInfo field = c.GetType().GetField(w[3]);
					field.SetValue(c, Value(field.FieldType, rest));
					break;
				case "tag": Find(w[1]).tag = w[2]; break;
				case "active": Find(w[1]).SetActive(bool.Parse(w[2])); break;
				case "frames":
					// A script's Application.Quit stops the batch early.
					for (int i = 0; i < int.Parse(w[1]) && !Engine.quit; i++) Engine.Frame();
					// Keys stay held through every frame of one frames command, then are let go.
					Input.keys.Clear();
					break;
				case "press": Find(w[1]).SendMessage(w[2]); break;
				case "key": Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); break;
				case "mouse": Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); break;
				case "mousedown": Input.mouseDown = true; break;
				case "scroll": Input.scroll = float.Parse(w[1]); break;
				case "click": GUI.clicks.Add(rest); break;
				// Text for the Nth text control drawn in the next frame, counted from 0.
				case "type": GUI.typed[int.Parse(w[1])] = rest; break;
				case "show": Show(); break;
				case "": break;
				default: Console.WriteLine("Unknown command: " + line); break;
			}
		} catch (Exception e) {
			// A bad command is reported and skipped, and the next line still runs.
			Console.WriteLine("Could not run \"" + line + "\": " + e.Message);
		}
	}

	static GameObject Find(string name) {
		GameObject found;
		// Names from commands come first, then the first active scene object of that name; if
		// neither has it, ArgumentException is thrown.
		return objects.TryGetValue(name, out found) ? found : GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
	}

	// As the Inspector sets a field: numbers, true/false, text, X,Y,Z, objects by name, lists by commas.
	static object Value(Type type, string text) {
		// "a,b,c" fills a three-item array, and each item is read by these same rules.
		if (type.IsArray) {
			string[] items = text.Split(',');
			Array array = Array.CreateInstance(type.GetElementType(), items.Length);
			for (int i = 0; i < items.Length; i++) array.SetValue(Value(type.GetElementType(), items[i]), i);
			return array;
		}
		if (type == typeof(Vector3)) {
			float[] xyz = text.Split(',').Select(float.Parse).ToArray();
			return new Vector3(xyz[0], xyz[1], xyz[2]);
		}
		if (type == typeof(Texture2D)) return new Texture2D { name = text };
		if (type == typeof(GameObject)) return Find(text);
		if (type == typeof(Transform)) return Find(text).transform;
		// Takes the first component on the named object that is of the field's type or derives
		// from it.
		if (typeof(Component).IsAssignableFrom(type)) return Find(text).components.First(type.IsInstanceOfType);
		// Covers strings, numbers and true/false; "3" into an int field gives 3.
		return Convert.ChangeType(text, type);
	}

	static void Show() {
		Console.WriteLine("Level " + Application.loadedLevelName);
		// Lists scene objects only, so prefabs don't appear.
		foreach (GameObject g in Engine.scene) {
			Console.WriteLine(g.name + (g.activeSelf ? " active" : " inactive") + " at " + g.transform.position + (g.transform.parent == null ? "" : " in " + g.transform.parent.name));
			foreach (Component c in g.components) {
				Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetFields().Select(f => " " + f.Name + "=" + Text(f.GetValue(c)))));
			}
		}
		foreach (string control in GUI.drawn) Console.WriteLine("GUI " + control);
	}

	static string Text(object value) {
		// Prints arrays recursively as [a,b], engine objects by name, and null as an empty string.
		if (value is Array) return "[" + string.Join(",", ((Array)value).Cast<object>().Select(Text)) + "]";
		return value is UnityEngine.Object ? ((UnityEngine.Object)value).name : "" + value;
	}
}
