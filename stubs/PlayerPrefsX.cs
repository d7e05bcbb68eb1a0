// Replacement for the PlayerPrefsX helper script: a bool is kept in PlayerPrefs as 1 or 0.
using UnityEngine;

public class PlayerPrefsX {
	public static bool GetBool(string name, bool defaultValue) {
		return PlayerPrefs.HasKey(name) ? PlayerPrefs.GetInt(name) == 1 : defaultValue;
	}
}
