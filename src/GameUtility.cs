using System.Collections.Generic;
using System.IO;

/// <summary>
/// Small file helpers for the editor tools.
/// </summary>
public static class GameUtility {

	/// <summary>
	/// Names, without extension and sorted, of the files in folder (relative to the working
	/// directory, not recursive) whose extension is extension (given without the dot).
	/// </summary>
	public static List<string> GetFileNames(string folder, string extension) {
		List<string> names = new List<string>();
		foreach (string file in Directory.GetFiles(folder, "*." + extension)) {
			if (Path.GetExtension(file) == "." + extension) {
				names.Add(Path.GetFileNameWithoutExtension(file));
			}
		}
		names.Sort(System.StringComparer.Ordinal);
		return names;
	}
}
