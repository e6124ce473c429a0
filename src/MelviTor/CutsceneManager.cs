/*
 * Holds the current cutscene number, which AddCutsceneID raises by one.
 */
using UnityEngine;

namespace MelviTor{
	public class CutsceneManager : MonoBehaviour {
		public int IdCutscene;
	}
}
