using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds what a scene would hold, plays frames and sends touches as the engine would.
public class GameTests
{
	/// <summary>
	/// Loading a scene destroys every object and clears waiting coroutines. timeScale is reset
	/// because tests that pause, or that run the manager's Start, leave it at 0. Progress starts at
	/// 0 so each save check begins from a known value.
	/// </summary>
	public GameTests()
	{
		SceneManager.LoadSceneAsync("Test");
		Time.timeScale = 1f;
		PlayerPrefs.SetInt("lvl", 0);
	}

	/// <summary>
	/// An inactive object gets neither Start nor Update from Engine.Frame and is skipped by
	/// FindGameObjectWithTag.
	/// </summary>
	static GameObject Make(string tag = "Untagged", bool active = true)
	{
		var obj = new GameObject { tag = tag };
		obj.SetActive(active);
		return obj;
	}

	// What the engine sends when target touches a new object with that tag; returns that object.
	static GameObject Touch(GameObject target, string tag)
	{
		// The touched object stays in the scene, so a test can check afterwards whether the script
		// hid or destroyed it. Only the behaviours on target receive the call.
		var other = Make(tag);
		target.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
		return other;
	}

	// The adverts that the ad stand-in logs while act runs.
	static string Adverts(Action act)
	{
		var console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { act(); } finally { Console.SetOut(console); }
		return log.ToString();
	}

	// Builds one of the countdown scripts (lvl2clear, level5Clear, level8TransportClear) beside the player.
	static T Countdown<T>(float timeLeft) where T : MonoBehaviour, new()
	{
		// dynamic binds the shared field names at run time, so one builder serves all three types.
		// The player object is tagged so CountdownsFailTheLevelAtZero can check that it is
		// removed.
		dynamic clear = Make().AddComponent<T>();
		clear.player = Make("Player");
		clear.lvlpass = Make();
		clear.lvlfail = Make();
		clear.loading = Make();
		clear.text = Make().AddComponent<Text>();
		clear.timeLeft = timeLeft;
		return clear;
	}

	static lvl2clear Truck(float timeLeft)
	{
		var clear = Countdown<lvl2clear>(timeLeft);
		clear.wheattruck = Make();
		clear.pausebtn = Make();
		return clear;
	}

	static level8TransportClear Transport(float timeLeft)
	{
		var clear = Countdown<level8TransportClear>(timeLeft);
		clear.lvlfail.AddComponent<levelfailads>();
		return clear;
	}

	static ManagerFor2To10 Manager()
	{
		var manager = Make().AddComponent<ManagerFor2To10>();
		manager.ens = Make();
		// Pause and loading panels start hidden, so a call that shows them can be observed.
		manager.pauseP = Make(active: false);
		manager.loading = Make(active: false);
		return manager;
	}

	[Fact]
	public void LevelMenuFreezesPausesAndLoadsWithAdverts()
	{
		var manager = Manager();
		// This frame runs the manager's Start, which the test expects to freeze time at timeScale
		// 0.
		Engine.Frame(1f);
		Assert.Equal(0f, Time.timeScale);
		manager.okbtn();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(manager.ens.activeSelf);
		Assert.Contains("pause", Adverts(manager.pause));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(manager.pauseP.activeSelf);
		manager.resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(manager.pauseP.activeSelf);
		// Home is expected to show the loading panel and load MainMenu. The manager reference
		// still works after that load destroys its object, so Next and Restart can still be called
		// on it.
		Assert.Contains("interstitial", Adverts(manager.Home));
		Assert.True(manager.loading.activeSelf);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.Contains("level complete", Adverts(() => manager.Next("3")));
		Assert.Equal("3", SceneManager.GetActiveScene().name);
		Assert.Contains("level failed", Adverts(() => manager.Restart("4")));
	}

	[Fact]
	public void LevelSelectLoadsSceneByBuildIndex()
	{
		SceneManager.scenesInBuild = new[] { "MainMenu", "1", "2", "3" };
		// Build index 2 maps through scenesInBuild to the scene named "2".
		Make().AddComponent<newScript>().LoadLevel(2);
		Assert.Equal("2", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void HarvesterTurnsDrivesAndCutsCrops()
	{
		var wheat = Make("cuttedwheat");
		var harvester = Make();
		harvester.AddComponent<Rigidbody>();
		harvester.AddComponent<MoveHarvesterMove>().speed = 2f;
		CrossPlatformInputManager.SetAxis("HorizontalT", 90f);
		CrossPlatformInputManager.SetAxis("Vertical", 1f);
		// This single 0.1 s frame is expected to hide the cuttedwheat object and to turn and move
		// the harvester.
		Engine.Frame(0.1f);
		Assert.False(wheat.activeSelf);
		// Turned 90° about Z, its own -Y points along +X.
		Assert.Equal(2f, harvester.transform.position.x, 3);
		Assert.Equal(0f, harvester.transform.position.y, 3);
		Touch(harvester, "feild");
		Assert.Null(GameObject.FindGameObjectWithTag("feild"));
	}

	[Fact]
	public void TestCarDrivesOnWAndBacksOnS()
	{
		var car = Make().AddComponent<TestCarControl>();
		car.Body = Make();
		car.RarewheelLeft = Make();
		car.RarewheelRight = Make();
		Input.SetKey("w", true);
		// Holding w over two half-second frames, one second in all, is expected to bring the body
		// to z 1. Holding s for one second then returns it to 0 and sets the wheels upright again.
		Engine.Frame(0.5f, 2);
		Input.SetKey("w", false);
		Assert.Equal(1f, car.Body.transform.position.z, 3);
		// 50° about X tips a wheel's forward down to (0, -sin 50°, cos 50°).
		Assert.Equal(-Math.Sin(50 * Math.PI / 180), (car.RarewheelLeft.transform.rotation * Vector3.forward).y, 3);
		Assert.Equal(-Math.Sin(50 * Math.PI / 180), (car.RarewheelRight.transform.rotation * Vector3.forward).y, 3);
		Input.SetKey("s", true);
		Engine.Frame(1f);
		Input.SetKey("s", false);
		Assert.Equal(0f, car.Body.transform.position.z, 3);
		Assert.Equal(1f, (car.RarewheelLeft.transform.rotation * Vector3.forward).z, 3);
	}

	[Theory]
	[InlineData("2", 2)]
	[InlineData("10", 10)]
	public void DeliveryCountsDownThenPassesAndSavesProgress(string scene, int progress)
	{
		// The saved progress is expected to follow the active scene name: "2" saves 2 and "10"
		// saves 10.
		SceneManager.LoadSceneAsync(scene);
		var clear = Truck(60f);
		// Three one-second frames take the countdown from 60 to 57.
		Engine.Frame(1f, 3);
		Assert.Equal("Time Left: 57", clear.text.text);
		Assert.False(clear.lvlpass.activeSelf);
		Touch(clear.gameObject, "Level2Clear");
		Assert.False(clear.wheattruck.activeSelf);
		Assert.True(clear.lvlpass.activeSelf);
		Assert.Equal(progress, PlayerPrefs.GetInt("lvl"));
	}

	[Fact]
	public void AnimalsArePickedUpThenDelivered()
	{
		var pick = Make().AddComponent<pickAnimals>();
		pick.animals = Make();
		pick.info = Make();
		pick.st = Make();
		var clear = Countdown<level5Clear>(100f);
		// Trace: this frame takes the countdown to 99. The touch shows info, the next second hides
		// the animals, and the one after shows them again with info and st hidden, leaving 97.
		Engine.Frame(1f);
		Touch(pick.gameObject, "animals");
		Assert.True(pick.info.activeSelf);
		Engine.Frame(1f);
		Assert.False(pick.animals.activeSelf);
		Engine.Frame(1f);
		Assert.True(pick.animals.activeSelf);
		Assert.False(pick.info.activeSelf);
		Assert.False(pick.st.activeSelf);
		Assert.Equal("Time Left: 97", clear.text.text);
		Touch(clear.gameObject, "animals");
		Assert.True(clear.lvlpass.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("lvl"));
		// A further 100 s, past the 97 left, brings up no fail panel, so passing is expected to
		// stop the countdown.
		Engine.Frame(100f);
		Assert.False(clear.lvlfail.activeSelf);
	}

	[Fact]
	public void TransportPassesAndStopsTheCountdown()
	{
		var clear = Transport(5f);
		// 5 s minus this frame leaves 4. After the pass, ten more frames still read 4 with no fail
		// panel.
		Engine.Frame(1f);
		Touch(clear.gameObject, "level8Clear");
		Assert.True(clear.lvlpass.activeSelf);
		Assert.Equal(8, PlayerPrefs.GetInt("lvl"));
		Engine.Frame(1f, 10);
		Assert.Equal("Time Left: 4", clear.text.text);
		Assert.False(clear.lvlfail.activeSelf);
	}

	[Fact]
	public void AttachingSwapsModelsAndClearsLevelsLater()
	{
		var chain = Make().AddComponent<level3chainAttachted>();
		chain.show = Make();
		chain.Hide = Make("loose");
		chain.levelpass = Make();
		var plough = Make().AddComponent<level4Attach>();
		plough.show = Make();
		plough.Hide = Make("loose");
		var water6 = Make().AddComponent<level6Watertankattach>();
		water6.hide = Make("loose");
		water6.show = Make();
		water6.celear = Make();
		var chemical7 = Make("loose").AddComponent<level7chemicalTanker>();
		chemical7.show = Make();
		var water9 = Make().AddComponent<level9AttachWatertank>();
		water9.show = Make();
		water9.Hide = Make("loose");
		water9.lvlclr = Make();
		var spray9 = Make().AddComponent<level9chemicalspryAttach>();
		spray9.show = Make();
		spray9.Hide = Make("loose");
		var attachers = new MonoBehaviour[] { chain, plough, water6, chemical7, water9, spray9 };
		// The first frame runs every Start before any touch. Waits are timed from the touches: the
		// level 6 clear panel is off after nine more seconds and on after ten. The chain's pass
		// panel is on by twenty, and level 9's clear panel is off at twenty and on by forty-five.
		Engine.Frame(1f);
		// Each attacher gets its own AttachCar touch. Only the objects tagged "loose" are checked
		// afterwards, including the object chemical7 itself sits on.
		Assert.All(attachers, a => Touch(a.gameObject, "AttachCar"));
		Assert.Null(GameObject.FindGameObjectWithTag("loose"));
		Assert.True(chain.show.activeSelf && plough.show.activeSelf && water6.show.activeSelf);
		Assert.True(chemical7.show.activeSelf && water9.show.activeSelf && spray9.show.activeSelf);
		Engine.Frame(1f, 9);
		Assert.False(water6.celear.activeSelf);
		Engine.Frame(1f);
		Assert.True(water6.celear.activeSelf);
		Assert.False(chain.levelpass.activeSelf);
		Engine.Frame(1f, 10);
		Assert.True(chain.levelpass.activeSelf);
		Assert.False(water9.lvlclr.activeSelf);
		Engine.Frame(1f, 25);
		Assert.True(water9.lvlclr.activeSelf);
	}

	[Fact]
	public void NodeTowsTractorAndBreaksOff()
	{
		var node = Make().AddComponent<NodeConnectScript>();
		// The touch is expected to hide both the tractor and the node's own object.
		var tractor = Touch(node.gameObject, "pulledTractor");
		Assert.False(tractor.activeSelf);
		Assert.False(node.gameObject.activeSelf);
		var joint = Make().AddComponent<breakjoint>();
		joint.node = Make();
		joint.breakff();
		Assert.False(joint.node.activeSelf);
	}

	[Fact]
	public void FieldWorkClearsCropsAndShowsGuides()
	{
		var sprayer = Make().AddComponent<chemicalTheFeilds>();
		var guided = Make().AddComponent<lvl9chemical>();
		guided.guid = Make();
		var water = Make().AddComponent<watertheFeilds>();
		water.guid = Make(active: false);
		var material = Make().AddComponent<metirialChange>();
		var yield = Make().AddComponent<yeildreturn>();
		yield.wheat = Make();
		// This frame runs Start, which the test expects to hide the wheat and the guide, both of
		// which begin shown.
		Engine.Frame(1f);
		Assert.False(yield.wheat.activeSelf);
		Assert.False(guided.guid.activeSelf);
		Touch(sprayer.gameObject, "wheat_green");
		Touch(guided.gameObject, "wheat_green");
		Touch(material.gameObject, "feild");
		Assert.Null(GameObject.FindGameObjectWithTag("wheat_green"));
		Assert.Null(GameObject.FindGameObjectWithTag("feild"));
		Assert.True(guided.guid.activeSelf);
		// The water touch hides the wheat_orignal object rather than destroying it, and reveals
		// the guide that started hidden.
		Assert.False(Touch(water.gameObject, "wheat_orignal").activeSelf);
		Assert.True(water.guid.activeSelf);
	}

	[Theory]
	[InlineData("Level_3", 3)]
	[InlineData("Level_4", 4)]
	public void PlantingEndsTheLevelAndSavesProgress(string scene, int progress)
	{
		// The scene name picks the saved number: Level_3 saves 3 and Level_4 saves 4.
		SceneManager.LoadSceneAsync(scene);
		var seed = Make().AddComponent<PlantingSeed>();
		seed.ended = Make();
		Engine.Frame(1f);
		Assert.False(seed.ended.activeSelf);
		Assert.False(Touch(seed.gameObject, "planting").activeSelf);
		Assert.True(seed.ended.activeSelf);
		Assert.Equal(progress, PlayerPrefs.GetInt("lvl"));
	}

	[Fact]
	public void LevelEndsShowPanelsAndRemoveMarkers()
	{
		var ended = Make().AddComponent<Level3nd4Ended>();
		ended.levelpass = Make();
		var woods = Make().AddComponent<level10Woods>();
		woods.hide = Make();
		woods.show = Make();
		woods.gameover = Make();
		var ends = new (MonoBehaviour, string)[]
		{
			(Make().AddComponent<level6Complete>(), "level6_end"), (Make().AddComponent<level7End>(), "level7_end"),
			(Make().AddComponent<level9End>(), "level9_end"), (Make().AddComponent<completeLevel10>(), "woodscol"),
		};
		// Trace: the woods touch shows gameover at once, hides show for one second and then shows
		// it with hide off. Level3nd4Ended gets no touch; its pass panel is off after three
		// one-second frames and on after six.
		Engine.Frame(1f);
		foreach (var (end, tag) in ends)
		{
			Touch(end.gameObject, tag);
			Assert.Null(GameObject.FindGameObjectWithTag(tag));
		}
		Assert.False(woods.gameover.activeSelf);
		Touch(woods.gameObject, "woodscol");
		Assert.True(woods.gameover.activeSelf);
		Engine.Frame(1f);
		Assert.False(woods.show.activeSelf);
		Engine.Frame(1f);
		Assert.True(woods.show.activeSelf);
		Assert.False(woods.hide.activeSelf);
		Assert.False(ended.levelpass.activeSelf);
		Engine.Frame(1f, 3);
		Assert.True(ended.levelpass.activeSelf);
	}

	[Fact]
	public void CountdownsFailTheLevelAtZero()
	{
		// Each countdown starts at 1.5, so one frame leaves 0.5 and no failure, and the next drops
		// below zero. Exactly three "level failed" lines over two frames means each countdown
		// fails once and not again on the following frame. All three Player objects are expected
		// to be gone.
		var truck = Truck(1.5f);
		var animals = Countdown<level5Clear>(1.5f);
		var transport = Transport(1.5f);
		Engine.Frame(1f);
		Assert.False(truck.lvlfail.activeSelf || animals.lvlfail.activeSelf || transport.lvlfail.activeSelf);
		var adverts = Adverts(() => Engine.Frame(1f, 2));
		Assert.Null(GameObject.FindGameObjectWithTag("Player"));
		Assert.True(truck.lvlfail.activeSelf && animals.lvlfail.activeSelf && transport.lvlfail.activeSelf);
		Assert.False(truck.pausebtn.activeSelf);
		Assert.Equal(3, adverts.Split('\n').Count(line => line.Contains("level failed")));
	}

	[Fact]
	public void LaterProgressIsNeverLowered()
	{
		// Stored progress 9 is above the 2, 5 and 8 these levels save, so each pass is expected to
		// leave it at 9.
		SceneManager.LoadSceneAsync("2");
		PlayerPrefs.SetInt("lvl", 9);
		var truck = Truck(60f);
		var animals = Countdown<level5Clear>(60f);
		var transport = Transport(60f);
		Engine.Frame(1f);
		Touch(truck.gameObject, "Level2Clear");
		Touch(animals.gameObject, "animals");
		Touch(transport.gameObject, "level8Clear");
		Assert.True(truck.lvlpass.activeSelf && animals.lvlpass.activeSelf && transport.lvlpass.activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("lvl"));
	}

	[Fact]
	public void TouchesByOtherTagsChangeNothing()
	{
		var truck = Truck(60f);
		var node = Make().AddComponent<NodeConnectScript>();
		var plough = Make().AddComponent<level4Attach>();
		plough.show = Make();
		var sprayer = Make().AddComponent<chemicalTheFeilds>();
		var seed = Make().AddComponent<PlantingSeed>();
		seed.ended = Make();
		Engine.Frame(1f);
		// One road collider goes to all five scripts. The road must remain the same object in the
		// scene, and no panel or node state may change.
		var road = Make("road");
		var collider = road.AddComponent<Collider>();
		foreach (var target in new MonoBehaviour[] { truck, node, plough, sprayer, seed })
			target.gameObject.SendMessage("OnTriggerEnter", collider);
		Assert.Same(road, GameObject.FindGameObjectWithTag("road"));
		Assert.False(truck.lvlpass.activeSelf || plough.show.activeSelf || seed.ended.activeSelf);
		Assert.True(node.gameObject.activeSelf);
	}

	[Fact]
	public void PauseHoldsCountdownsAndWaits()
	{
		var manager = Manager();
		var truck = Truck(10f);
		var woods = Make().AddComponent<level10Woods>();
		woods.hide = Make();
		woods.show = Make();
		woods.gameover = Make();
		// Trace: this frame counts at timeScale 1, so 10 becomes 9. After okbtn the next frame
		// gives 8. While paused, the five frames add no time, so the text stays 8 and the woods
		// wait is held. After resume, two frames give 6 and release the wait.
		Engine.Frame(1f);
		manager.okbtn();
		Engine.Frame(1f);
		Touch(woods.gameObject, "woodscol");
		manager.pause();
		Engine.Frame(1f, 5);
		Assert.Equal("Time Left: 8", truck.text.text);
		Assert.False(woods.show.activeSelf);
		manager.resume();
		Engine.Frame(1f, 2);
		Assert.Equal("Time Left: 6", truck.text.text);
		Assert.True(woods.show.activeSelf);
	}
}
