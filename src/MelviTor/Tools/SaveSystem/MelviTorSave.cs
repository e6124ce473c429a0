/*
 * Reads a saved integer straight from PlayerPrefs under the given key.
 */
using UnityEngine;

namespace MelviTor.Tools.SaveSystem{
	public static class MelviTorSave {
		public static int GetInt (string key) {
			return PlayerPrefs.GetInt (key);
		}
	}
}
