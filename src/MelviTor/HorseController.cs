/*
 * Holds the horse's speed, which footsteps use when no player controller is set.
 */
using UnityEngine;

namespace MelviTor{
	public class HorseController : MonoBehaviour {
		public float speed;
	}
}
