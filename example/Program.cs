/*
 * Builds a small scene by hand and plays the engine's part on it: PlayMaker actions are entered
 * against a manager object, a player steps onto a wood trigger, the logo sequence is started and
 * skipped, and a loading screen starts from a saved scene number. Lifecycle methods such as Awake,
 * Start, Update and OnTriggerEnter are called through SendMessage, so the order of calls in Main
 * is the order the scene sees.
 */
using System;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using MelviTor;
using UnityEngine;
using UnityEngine.UI;

// Does the engine's part on a small scene.
class Program {
	static void Main() {
		var manager = new GameObject();
		var missions = manager.AddComponent<MissionManager>();
		var cutscenes = manager.AddComponent<CutsceneManager>();
		// Both actions reach their managers through this owner, the one object that holds
		// MissionManager and CutsceneManager.
		var owner = new FsmOwnerDefault { GameObject = { Value = manager } };
		new AddCutsceneID { _missionmanager = owner }.OnEnter();
		new InitTaskSystem { _missionmanager = owner, init = new FsmBool { Value = true } }.OnEnter();
		Console.WriteLine("IdCutscene " + cutscenes.IdCutscene + ", Init " + missions.Init);

		var sounds = new GameObject().AddComponent<Sounds>();
		sounds.FootstepsWood = new[] { new AudioClip { name = "wood_step" } };
		// Awake is what sets Sounds.Instance, so it is sent before any message to the player.
		sounds.gameObject.SendMessage("Awake");
		var player = new GameObject();
		player.AddComponent<AudioSource>();
		var steps = player.AddComponent<FootstepsSounds>();
		steps.PController = player.AddComponent<PlayerController>();
		steps.PController.CurrentSpeed = 1.5f;
		// Layer 8 is the only bit in the mask, and it matches the trigger object's layer below.
		steps.hitLayer.value = 1 << 8;
		Time.time = 1f;
		player.SendMessage("Start");
		player.SendMessage("Update");
		player.SendMessage("OnTriggerEnter", new GameObject { layer = 8, tag = "Wood" }.AddComponent<Collider>());

		var logo = new GameObject().AddComponent<Logo>();
		logo.Serialize("logo", new[] { new GameObject(), new GameObject() });
		logo.Serialize("time", new[] { 3, 2 });
		logo.gameObject.SendMessage("Start");
		logo.Skip();

		// The loading screen is expected to load the scene stored under this exact key spelling.
		PlayerPrefs.SetInt("scenenumeber", 3);
		var loading = new GameObject().AddComponent<LoadSceneManager>();
		loading.bg = loading.gameObject.AddComponent<Image>();
		// sptr is a non-public field, so it can only be set through Serialize.
		loading.Serialize("sptr", new[] { new Sprite { name = "bg_day" }, new Sprite { name = "bg_night" } });
		loading.gameObject.SendMessage("Start");
		Console.WriteLine("Background " + loading.bg.sprite.name);
	}
}
