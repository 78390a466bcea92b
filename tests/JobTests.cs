/*
 * Drives the game through Program.Run with typed commands, then checks scene state, component
 * fields, shown text and the calls recorded in Host.Gui. Each test starts from freshly built
 * scenes with level 1 loaded and its printed output collected in a list. Movement counts frames,
 * so the move counts below are multiples of 17 when a whole number of tiles is meant.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is one static host, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job the game offers, played through the start's scenes and typed commands; 17 frames walk one tile.
public class JobTests
{
	/// <summary>
	/// Collects every line passed to Host.Output, so tests can assert on logged text such as "log:
	/// Restarting".
	/// </summary>
	readonly List<string> printed = new List<string>();

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one. Output is hooked
	/// before BuildScenes and Load, so anything they print is captured. HasQuit is cleared because
	/// the quit test leaves it set on the shared Host.
	/// </summary>
	public JobTests()
	{
		Host.Output = printed.Add;
		Host.HasQuit = false;
		Program.BuildScenes();
		Host.Load(1);
	}

	/// <summary>
	/// Commands run in order against the same game state, so each one starts where the previous one
	/// left the player.
	/// </summary>
	static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Program.Run(command);
	}

	/// <summary>
	/// Takes the first object with a matching name, so a duplicate name yields the earlier one.
	/// First throws when nothing matches, which fails the test.
	/// </summary>
	static T Get<T>(string name) => Host.Objects.First(o => o.name == name).GetComponent<T>();

	static string Shown(string name) => Get<Text>(name).text;

	/// <summary>
	/// Read on each use rather than stored, so it returns the instance that is current after the
	/// constructor's load.
	/// </summary>
	static Reactor reactor => Reactor.instance;

	[Fact]
	public void MenuButtonLoadsTheShip()
	{
		Host.Load(0);
		// A click outside the button leaves level 0. The logged button rectangle, at 300,275 with
		// size 200 by 50, contains 400,300, so the second click loads level 1.
		Run("click 100 100");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("Button (300, 275, 200, 50) Begin Your Journey", Host.Gui);
		Run("click 400 300");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayerStepsOntoFloorTilesOnly()
	{
		var player = Get<Transform>("Player");
		// Eight of the seventeen frames leave the player partway across the tile. The nine waited
		// frames finish the step at x=1 with no key held.
		Run("right 8");
		Assert.InRange(player.position.x, 0.1f, 0.9f);
		Run("wait 9");
		Assert.True(player.position == new Vector3(1, 0));
		Assert.Equal(3, Get<Animator>("Player").integers["Direction"]);
		// Moving toward a tile that is not floor only turns the player: Direction becomes 2 while
		// the position stays the same.
		Run("down 17");
		Assert.True(player.position == new Vector3(1, 0));
		Assert.Equal(2, Get<Animator>("Player").integers["Direction"]);
		Run("s");
		Assert.True(player.position == new Vector3(1, -1 / 60f, 1 / 60f));
	}

	[Fact]
	public void ComputerStartsTheReactorAndArmsTheSwitches()
	{
		// A jump at x=1 does not start the reactor; a jump one tile further does.
		Run("right 17", "jump");
		Assert.False(reactor.hasStarted);
		Run("right 17", "jump");
		Assert.True(reactor.hasStarted);
		Assert.All(new[] { "Engine", "Navigation", "Life Support", "Generator" }, name => Assert.True(Get<Consumer>(name).sysActive));
		Assert.False(Get<AudioSource>("Background1").isPlaying);
		Assert.True(Get<AudioSource>("Background2").isPlaying);
		Assert.StartsWith("Oh no.", Shown("Instructions"));
		Assert.True(Get<SwitchOnOff>("Engine").armed);
	}

	[Fact]
	public void ArmedSwitchesToggleTheirSystems()
	{
		var engine = Get<Engine>("Engine");
		var navigation = Get<SpriteSwitcher>("Navigation");
		Run("right 51", "jump");
		Assert.False(engine.sysActive);
		Assert.StartsWith("Warning. Warning.", Shown("Instructions"));
		Run("left 17", "jump", "right 17");
		// Capacity is sampled just before each jump. The ranges leave room for a small drop while
		// the command runs.
		var capacity = reactor.capacity;
		Run("jump");
		Assert.False(engine.sysActive);
		Assert.InRange(reactor.capacity, capacity - 0.1f, capacity);
		Assert.StartsWith("Priority directive", Shown("Instructions"));
		Assert.False(Get<AudioSource>("Background2").isPlaying);
		Assert.True(Get<AudioSource>("Background3").isPlaying);
		Run("right 17");
		capacity = reactor.capacity;
		Run("jump");
		Assert.InRange(reactor.capacity, capacity + 14.9f, capacity + 15);
		Assert.StartsWith("We didn't need navigation", Shown("Instructions"));
		Assert.Contains(Get<SpriteRenderer>("Navigation").sprite, navigation.spriteSeriesOff);
		// A second jump on the same switch turns navigation back on, and one more frame passes
		// before the check.
		Run("jump", "wait");
		Assert.True(navigation.sysActive);
		Assert.InRange(reactor.capacity, capacity + 14.8f, capacity + 15);
		Assert.Contains(Get<SpriteRenderer>("Navigation").sprite, navigation.spriteSeriesOn);
	}

	[Fact]
	public void CryoPodShutsDownOnceForPower()
	{
		Run("right 51", "up 17", "jump", "jump");
		Assert.False(Get<Consumer>("Nora").sysActive);
		Assert.Equal(45, reactor.capacity);
		Assert.StartsWith("Nora always", Shown("Instructions"));
		Assert.Equal(Color.red, Get<SpriteRenderer>("Nora").color);
		Assert.Equal(Color.green, Get<SpriteRenderer>("Greta").color);
		Assert.Equal(2, Get<Consumer>("Greta").currentDrain);
	}

	[Fact]
	public void ConsoleSurgesStartsTheEngineAndDisarmsTheSwitches()
	{
		var engine = Get<Engine>("Engine");
		// Moving right 102 frames covers six tiles, which reaches the console.
		Run("right 34", "jump", "right 17", "jump", "right 102");
		var capacity = reactor.capacity;
		Run("jump");
		Assert.InRange(reactor.capacity, capacity + 14.9f, capacity + 15);
		Assert.True(engine.sysActive);
		Assert.False(Get<SwitchOnOff>("Engine").armed);
		Run("left 102", "jump");
		Assert.True(engine.sysActive);
	}

	[Fact]
	public void ReactorDecaysAndItsDisplaysFollow()
	{
		Run("right 34", "jump");
		var capacity = reactor.capacity;
		Run("wait 60");
		Assert.Equal(capacity - 1, reactor.capacity, 3);
		// The expected drain is 42, written out term by term.
		Assert.Equal(5 + 10 + 5 + 5 + 5 + 6 * 2, reactor.globalDrain);
		Assert.Equal(reactor.capacity - reactor.globalDrain, reactor.globalSurplus);
		Assert.Equal("Power Remaining: " + (int)reactor.capacity, Shown("PowerText"));
		Assert.Equal(Color.green, Get<Text>("PowerText").color);
		Assert.Contains("DrawTexture (740, 570, 20, 10) RGBA(1, 0, 0, 1)", Host.Gui);
	}

	[Fact]
	public void EmptyReactorOverheatsIntoGameOver()
	{
		// Waiting 1830 frames after the start empties the reactor. Waiting 600 more frames loads
		// level 2.
		Run("right 34", "jump", "wait 1830");
		Assert.Equal(0, reactor.capacity);
		Assert.False(Get<Engine>("Engine").sysActive);
		Assert.StartsWith("Warning, power supply critical", Shown("Instructions"));
		Assert.StartsWith("Reactor Overheating! Shutdown in: 9", Shown("Overheat"));
		Assert.Equal("Power Remaining: 0", Shown("PowerText"));
		Assert.Equal(Color.red, Get<Text>("PowerText").color);
		Run("wait 600");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RegainedCapacityClearsTheCountdown()
	{
		// Moving two more tiles to x=4 and jumping there after the reactor empties clears the
		// countdown and leaves life at 1.
		Run("right 34", "jump", "wait 1830", "right 34", "jump", "wait");
		Assert.Equal("", Shown("Overheat"));
		Assert.Equal(1, reactor.life);
	}

	[Fact]
	public void PoweredEngineFliesTheShipToTheWinScreen()
	{
		var engine = Get<Engine>("Engine");
		var ship = Get<Transform>("Ship");
		Run("right 34", "jump", "right 34", "jump", "right 17", "jump", "right 17", "jump", "wait 600");
		Assert.Equal(engine.normalSpeed, engine.currentSpeed, 3);
		Assert.InRange(ship.position.x, -4, 0);
		Assert.Contains(Get<SpriteRenderer>("Engine").sprite, engine.spriteSeriesOn);
		var offset = Get<Renderer>("Background").material.textureOffset.x;
		Assert.True(offset > 0);
		Run("wait 60");
		// Sixty frames move the texture offset by currentSpeed times 0.01, checked to six
		// decimals.
		Assert.Equal(offset + engine.currentSpeed * 0.01f, Get<Renderer>("Background").material.textureOffset.x, 6);
		Run("wait 2400");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void EndScreensRestartAndQuit()
	{
		Host.Load(2);
		Run("send LevelManager Restart");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("log: Restarting", printed);
		Host.Load(3);
		Run("send LevelManager Quit");
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void OnlyTheFirstTrackSleeps()
	{
		Run("send Background2 Sleep", "send Background1 Sleep");
		Assert.True(Get<Background2>("Background2").gameObject.activeSelf);
		Assert.False(Get<Background1>("Background1").gameObject.activeSelf);
	}

	[Fact]
	public void RoomIsBuiltCentredAndDestroyed()
	{
		var room = Get<RoomBuilder>("Room");
		Run("send Room Build");
		var tiles = room.GetComponentsInChildren<SpriteRenderer>();
		Assert.Equal(6, tiles.Length);
		// The six tiles form two rows, at y -3.5 and -2.5, across x 3, 4 and 5. After Destroy,
		// only the room's own transform remains.
		Assert.Equal(new[] { 3f, 4f, 5f }, tiles.Select(t => t.transform.position.x).Distinct().OrderBy(x => x));
		Assert.Equal(new[] { -3.5f, -2.5f }, tiles.Select(t => t.transform.position.y).Distinct().OrderBy(y => y));
		Run("send Room Destroy");
		Assert.Equal(new[] { room.transform }, room.GetComponentsInChildren<Transform>());
	}

	[Fact]
	public void TriggerLogsOncePerEntry()
	{
		Run("right 17", "wait 5");
		// Single checks that the entry logs once, although the player stays inside the trigger for
		// five more frames.
		Assert.Single(printed, "log: Collision detected");
		Assert.StartsWith("Warning. Warning.", Shown("Instructions"));
	}
}
