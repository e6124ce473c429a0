/*
 * Holds the task-system init flag, which InitTaskSystem copies from its FsmBool.
 */
using UnityEngine;

namespace MelviTor{
	public class MissionManager : MonoBehaviour {
		public bool Init;
	}
}
