// Stand-in for Easy Save 2 (ES2), which can't be had here: the calls that src/ makes, on plain
// text files that hold one "tag=value" line a tag.
using System.IO;
using System.Linq;
using UnityEngine;

public static class ES2 {
	/// <summary>identifier is "file?tag=T"; a Transform is saved as its position and rotation.</summary>
	public static void Save<T>(T value, string identifier) {
		int at = identifier.IndexOf("?tag=");
		string file = identifier.Substring(0, at), tag = identifier.Substring(at + 5);
		Transform transform = value as Transform;
		string text = transform != null ? transform.position + " " + transform.rotation : "" + value;
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
		File.WriteAllLines(file, lines.Where(l => !l.StartsWith(tag + "=")).Concat(new[] { tag + "=" + text }));
	}

	public static bool Exists(string file) { return File.Exists(file); }

	public static string[] GetFiles(string folder, string pattern) {
		if (!Directory.Exists(folder)) return new string[0];
		return Directory.GetFiles(folder, pattern).Select(Path.GetFileName).OrderBy(f => f).ToArray();
	}
}
