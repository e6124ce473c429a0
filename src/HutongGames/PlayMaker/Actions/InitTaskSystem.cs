/*
 * On state entry, sets the MissionManager's Init flag from this action's value and finishes at
 * once.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using MelviTor;
namespace HutongGames.PlayMaker.Actions
{
	[Tooltip("Removes all keys and values from the preferences. Use with caution.")]
	[ActionCategory("MissionManager")]
	public class InitTaskSystem : FsmStateAction
    {
        [CheckForComponent(typeof(MissionManager))]
        [Tooltip("Менеджер миссий")]
        public FsmOwnerDefault _missionmanager;
        /// <summary>
        /// Written to MissionManager.Init; may be set directly or bound to an FSM variable.
        /// </summary>
        public FsmBool init;

		public override void OnEnter()
		{
            _missionmanager.GameObject.Value.GetComponent<MissionManager>().Init = init.Value;
			Finish ();
		}
    }
}
