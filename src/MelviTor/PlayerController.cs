/*
 * Holds the player's current speed, which footsteps take over the horse's.
 */
using UnityEngine;

namespace MelviTor{
	public class PlayerController : MonoBehaviour {
		public float CurrentSpeed;
	}
}
