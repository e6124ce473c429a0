/*
 * PlayMaker action that bumps the cutscene counter once per state entry and finishes at once.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using MelviTor;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("MissionManager")]
	public class AddCutsceneID : FsmStateAction
    {
        [CheckForComponent(typeof(CutsceneManager))]
        [Tooltip("Менеджер миссий")]
        public FsmOwnerDefault _missionmanager;


        public override void OnEnter()
        {
            // Each entry adds one, e.g. IdCutscene 3 becomes 4.
            _missionmanager.GameObject.Value.GetComponent<CutsceneManager>().IdCutscene++;
			Finish ();
        }
    }
}
