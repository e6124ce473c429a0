/*
 * Keeps footstep clip sets for each surface and publishes itself as Sounds.Instance when Awake
 * runs.
 */
using UnityEngine;

namespace MelviTor{
	public class Sounds : MonoBehaviour {
		public static Sounds Instance;

		public AudioClip[] FootstepsConcrete;
		public AudioClip[] FootstepsDirty;
		public AudioClip[] FootstepsForest;
		public AudioClip[] FootstepsGravel;
		public AudioClip[] FootstepsMetal;
		public AudioClip[] FootstepsWood;

		void Awake () {
			// Any Sounds that wakes later replaces the earlier one here.
			Instance = this;
		}
	}
}
