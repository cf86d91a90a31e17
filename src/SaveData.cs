using UnityEngine;

/// <summary>
/// Saved numbers, kept in PlayerPrefs under the SaveTypes keys.
/// </summary>
public static class SaveData {

	public static int GetInt(string key, int defaultValue) {
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}
}
