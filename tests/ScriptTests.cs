/*
 * Checks the PlayMaker actions, footstep sounds, loading screen and logo sequence against the stub
 * engine, reading the results from captured console output. xUnit gives each test a fresh
 * instance. Its constructor builds a manager object holding both managers, with the cutscene id at
 * 3, a Sounds bank with one wood clip, and a player with an audio source, a horse controller and
 * hit layer 8. It then sends Start and sets the clock to 10 seconds.
 */
using System;
using System.IO;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using MelviTor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so tests on the engine's statics run one at a time.
public class ScriptTests {
	GameObject manager = new();
	FsmOwnerDefault owner = new();
	FootstepsSounds steps;

	public ScriptTests() {
		owner.GameObject.Value = manager;
		manager.AddComponent<MissionManager>();
		manager.AddComponent<CutsceneManager>().IdCutscene = 3;
		var sounds = new GameObject().AddComponent<Sounds>();
		sounds.FootstepsWood = new[] { new AudioClip { name = "wood" } };
		sounds.gameObject.SendMessage("Awake");
		var player = new GameObject();
		player.AddComponent<AudioSource>();
		steps = player.AddComponent<FootstepsSounds>();
		steps._horseControll = player.AddComponent<HorseController>();
		steps.hitLayer.value = 1 << 8;
		player.SendMessage("Start");
		Time.time = 10f;
	}

	static string Output(Action action) {
		var output = new StringWriter();
		// The console stays redirected after the call, and each later call replaces the writer.
		Console.SetOut(output);
		action();
		return output.ToString().Trim();
	}

	string Enter(string tag = "Wood", int layer = 8) {
		var floor = new GameObject { layer = layer, tag = tag }.AddComponent<Collider>();
		return Output(() => steps.gameObject.SendMessage("OnTriggerEnter", floor));
	}

	[Fact]
	public void AddCutsceneIDRaisesTheIdByOneOnEachEntry() {
		var action = new AddCutsceneID { _missionmanager = owner };
		action.OnEnter();
		// The constructor set the id to 3, so one entry gives 4.
		Assert.Equal(4, manager.GetComponent<CutsceneManager>().IdCutscene);
		Assert.True(action.Finished);
	}

	[Fact]
	public void InitTaskSystemSetsInitFromItsBool() {
		var action = new InitTaskSystem { _missionmanager = owner, init = new FsmBool { Value = true } };
		action.OnEnter();
		Assert.True(manager.GetComponent<MissionManager>().Init);
	}

	[Fact]
	public void AStepPlaysTheSurfacesClipAtThePlayersSpeedOverTheHorses() {
		steps.PController = steps.gameObject.AddComponent<PlayerController>();
		steps.PController.CurrentSpeed = 2f;
		steps.gameObject.SendMessage("Update");
		// At player speed 2, the horse's default speed of 0 plays no part in the expected volume
		// 0.8 and pitch 1.
		Assert.Equal("PlayOneShot wood volume 0.8 pitch 1", Enter());
	}

	[Fact]
	public void WithoutAPlayerTheHorsesSpeedCountsByItsSize() {
		steps._horseControll.speed = -0.5f;
		steps.gameObject.SendMessage("Update");
		// A negative horse speed of -0.5 is still expected to give a step, at volume 0.275 and
		// pitch 0.92.
		Assert.Equal("PlayOneShot wood volume 0.275 pitch 0.92", Enter());
	}

	[Fact]
	public void ATriggerPlaysOnlyOnAHitLayerOncePerStepAndHalfSecond() {
		// Layer 3 is outside the mask, so nothing plays.
		Assert.Equal("", Enter(layer: 3));
		Assert.NotEqual("", Enter());
		// A second entry within the same step stays silent.
		Assert.Equal("", Enter());
		steps.gameObject.SendMessage("OnTriggerExit", new Collider());
		// Even after an exit, a new entry within half a second stays silent.
		Assert.Equal("", Enter());
		Time.time += 0.6f;
		// After 0.6 more seconds a Grass surface plays with a null clip, because the bank has only
		// wood clips, at speed 0.
		Assert.Equal("PlayOneShot null volume 0.1 pitch 0.77", Enter("Grass"));
	}

	[Fact]
	public void LoadSceneManagerShowsASpriteAndLoadsTheSavedScene() {
		PlayerPrefs.SetInt("scenenumeber", 4);
		var loading = new GameObject().AddComponent<LoadSceneManager>();
		loading.bg = loading.gameObject.AddComponent<Image>();
		var sprites = new[] { new Sprite(), new Sprite() };
		loading.Serialize("sptr", sprites);
		// The key holds 4, so Start is expected to load scene 4.
		Assert.Equal("LoadSceneAsync 4", Output(() => loading.gameObject.SendMessage("Start")));
		Assert.Contains(loading.bg.sprite, sprites);
	}

	[Fact]
	public void LogoShowsEachLogoForItsTimeThenLoadsSceneOneOnce() {
		var logo = new GameObject().AddComponent<Logo>();
		logo.Serialize("logo", new[] { new GameObject(), new GameObject() });
		logo.Serialize("time", new[] { 3, 2 });
		Assert.Equal("LoadSceneAsync 1", Output(() => { logo.gameObject.SendMessage("Start"); logo.Skip(); }));
		// The clock started at 10, and the two logo times of 3 and 2 add 5, giving 15.
		Assert.Equal(15f, Time.time);
	}
}
