// Stand-in for PlayerPrefsX (a community script): int arrays kept in PlayerPrefs as one string each.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX {
	public static void SetIntArray(string key, int[] intArray) {
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}

	public static int[] GetIntArray(string key) {
		string stored = PlayerPrefs.GetString(key);
		if (stored == "") return new int[0];
		return stored.Split(',').Select(int.Parse).ToArray();
	}
}
