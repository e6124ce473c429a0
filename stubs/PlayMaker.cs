// Stand-in for the PlayMaker runtime: only what the actions and the start call.
using System;

namespace HutongGames.PlayMaker{
	public class ActionCategoryAttribute(string category) : Attribute;
	public class CheckForComponentAttribute(Type type) : Attribute;
	public class TooltipAttribute(string text) : Attribute;

	public class FsmGameObject { public UnityEngine.GameObject Value; }
	public class FsmOwnerDefault { public FsmGameObject GameObject = new(); }
	public class FsmBool { public bool Value; }

	public abstract class FsmStateAction {
		public bool Finished;
		public virtual void OnEnter() { }
		public void Finish() => Finished = true;
	}
}
