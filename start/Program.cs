// The start: builds the build scenes in code, as Unity's scene files would hold them, and plays them on the
// stand-in engine (stubs/) from typed commands in place of keyboard and mouse.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly string[] keys = { "left", "right", "up", "down", "jump", "s", "wait" };

	public static void Main()
	{
		BuildScenes();
		Host.Load(0);
		for (string line; !Host.HasQuit && (line = System.Console.ReadLine()) != null;)
			Run(line);
	}

	public static void BuildScenes()
	{
		Host.Scenes.Clear();
		Host.Scenes.Add(("Menu", () => Obj("Menu").AddComponent<Menu>().skin = new GUISkin()));
		Host.Scenes.Add(("Ship", Ship));
		Host.Scenes.Add(("Game Over", () => Obj("LevelManager").AddComponent<LevelManager>()));
		Host.Scenes.Add(("Win Screen", () => Obj("LevelManager").AddComponent<LevelManager>()));
	}

	static void Ship()
	{
		var levelManager = Obj("LevelManager").AddComponent<LevelManager>();
		var reactor = Obj("Reactor").AddComponent<Reactor>();
		reactor.capacity = 30;
		reactor.decayRate = 1;
		reactor.minGlobalDrain = 5;
		reactor.lifeDecayRate = 0.1f;
		reactor.levelManager = levelManager;
		reactor.consumers = new List<Consumer>();

		var player = Obj("Player");
		var controller = player.AddComponent<Controller2D>();
		controller.timePerTile = 0.25f;
		controller.walkableTiles = new List<WalkableTile>();
		player.AddComponent<Animator>();
		player.AddComponent<AnimatorController>();
		player.AddComponent<PlayerController>();
		player.AddComponent<Collider2D>();
		for (int x = 0; x < 10; x++)
			Obj("Floor", x, 0).AddComponent<WalkableTile>();
		for (int x = 3; x < 9; x++)
			Obj("Floor", x, 1).AddComponent<WalkableTile>();
		var trigger = Obj("Trigger", 1, 0);
		trigger.AddComponent<Collider2D>();
		trigger.AddComponent<TextTrigger>();

		var engine = Place<Engine>("Engine", 3, 0, 10);
		engine.shipSprite = Obj("Ship", -5, 4);
		engine.levelManager = levelManager;
		engine.shipSpriteStartPos = new Vector3(-5, 4, 0);
		engine.shipSpriteEndPos = new Vector3(5, 4, 0);
		engine.normalSpeed = 0.02f;
		engine.powerDownSpeed = 0.005f;
		engine.acceleration = 2;
		engine.spriteSeriesOn = Blanks("on");
		engine.spriteSeriesOff = Blanks("off");
		engine.spirteFlipTime = 0.5f;
		var navigation = Place<SpriteSwitcher>("Navigation", 4, 0, 5);
		navigation.spriteSeriesOn = Blanks("on");
		navigation.spriteSeriesOff = Blanks("off");
		navigation.spirteFlipTime = 0.5f;
		var systems = new List<Consumer> { engine, navigation, Place<Consumer>("Life Support", 5, 0, 5), Place<Consumer>("Generator", 6, 0, 5) };
		var switches = new List<Action>();
		foreach (var system in systems)
		{
			var onOff = system.gameObject.AddComponent<SwitchOnOff>();
			onOff.shipSys = system;
			switches.Add(onOff);
		}
		string[] pods = { "Nora", "Greta", "Oscar", "Felix", "Hugo", "Walt" };
		for (int i = 0; i < pods.Length; i++)
		{
			var pod = Place<Consumer>(pods[i], 3 + i, 1, 2);
			pod.sysActive = true;
			Armed<TurnOffOnce>(pod.gameObject).shipSys = pod;
		}

		var computer = Obj("Computer", 2, 0);
		computer.AddComponent<ActionTile>();
		Armed<TurnOnReactor>(computer);
		Armed<BulkTurnOnOnce>(computer).consumers = systems;
		Armed<DisplayText>(computer).text = "StartButton";
		Armed<ArmTrigger>(computer).triggers = switches;
		var console = Obj("Console", 9, 0);
		console.AddComponent<ActionTile>();
		Armed<PowerSurge>(console);
		Armed<TurnOnOnce>(console).shipSys = engine;
		Armed<UnarmTrigger>(console).triggers = switches;

		var instructions = Obj("Instructions");
		instructions.AddComponent<Text>();
		instructions.AddComponent<Instructions>();
		var powerText = Obj("PowerText");
		powerText.AddComponent<Text>();
		powerText.AddComponent<PowerText>();
		var overheat = Obj("Overheat");
		overheat.AddComponent<Text>();
		overheat.AddComponent<OverheatSetter>();
		var bar = Obj("ReactorBar").AddComponent<ReactorGUI>();
		bar.lifeBarBG = new Texture();
		bar.colorA = Color.green;
		bar.colorB = Color.red;
		bar.rectBG = new Rect(40, 20, 20, 200);
		bar.maxReactorPower = 50;

		var background = Obj("Background");
		background.AddComponent<Renderer>().material = new Material { mainTexture = new Texture() };
		background.AddComponent<Background>();
		var tracks = new[] { Obj("Background1"), Obj("Background2"), Obj("Background3") };
		foreach (var track in tracks)
			track.AddComponent<AudioSource>();
		tracks[0].AddComponent<Background1>();
		tracks[0].AddComponent<MusicManager>();
		tracks[1].AddComponent<Background2>();
		tracks[2].AddComponent<Background3>();
		tracks[0].GetComponent<AudioSource>().Play();

		var room = Obj("Room", 4, -3).AddComponent<RoomBuilder>();
		room.sprite = new Sprite();
		room.width = 3;
		room.height = 2;
	}

	static GameObject Obj(string name, float x = 0, float y = 0)
	{
		var gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y);
		return gameObject;
	}

	// A consumer on its own tile, with a sprite renderer and an action tile.
	static T Place<T>(string name, int x, int y, int drain) where T : Consumer, new()
	{
		var gameObject = Obj(name, x, y);
		gameObject.AddComponent<SpriteRenderer>();
		gameObject.AddComponent<ActionTile>();
		var consumer = gameObject.AddComponent<T>();
		consumer.drain = drain;
		return consumer;
	}

	static T Armed<T>(GameObject gameObject) where T : ActionUnarmed, new()
	{
		var action = gameObject.AddComponent<T>();
		action.armed = true;
		return action;
	}

	static List<Sprite> Blanks(string name) => new List<Sprite> { new Sprite { name = name + "1" }, new Sprite { name = name + "2" } };

	// One typed command.
	public static void Run(string line)
	{
		var words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		var command = words.FirstOrDefault();
		int frames = 1;
		if (keys.Contains(command) && (words.Length == 1 || words.Length == 2 && int.TryParse(words[1], out frames)))
			for (int i = 0; i < frames; i++)
			{
				Input.horizontal = command == "left" ? -1 : command == "right" ? 1 : 0;
				Input.vertical = command == "down" ? -1 : command == "up" ? 1 : 0;
				Input.jump = command == "jump" && i == 0;
				Input.s = command == "s" && i == 0;
				Host.Frame();
			}
		else if (command == "click" && words.Length == 3 && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y))
		{
			Input.click = new Vector2(x, y);
			Host.Frame();
		}
		else if (command == "send" && words.Length > 2)
			Send(string.Join(" ", words[1..^1]), words[^1]);
		else if (command == "status" && words.Length == 1)
			Status();
		else if (command != null)
			System.Console.WriteLine("unknown command: " + line);
	}

	// Stands in for a scene's UI button or the editor's: the call, then the frame it happens in.
	static void Send(string name, string method)
	{
		var target = Host.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		if (target == null)
		{
			System.Console.WriteLine("no object " + name);
			return;
		}
		target.SendMessage(method);
		if (!Host.HasQuit)
			Host.Frame();
	}

	static void Status()
	{
		foreach (var o in Host.Objects.Where(o => o.activeSelf))
			System.Console.WriteLine(o.name + " " + o.transform.position
				+ string.Concat(o.GetComponents<Component>().Where(c => c is not Transform).Select(Describe)));
		foreach (var call in Host.Gui)
			System.Console.WriteLine("gui " + call);
	}

	// A component with its public fields, and the properties its own class declares.
	static string Describe(Component c)
	{
		const BindingFlags members = BindingFlags.Public | BindingFlags.Instance;
		var fields = c.GetType().GetFields(members).Select(f => $" {f.Name}={Show(f.GetValue(c))}");
		var properties = c.GetType().GetProperties(members | BindingFlags.DeclaredOnly).Select(p => $" {p.Name}={Show(p.GetValue(c))}");
		return " | " + c.GetType().Name + string.Concat(fields.Concat(properties));
	}

	// A list shows as its count.
	static string Show(object value) => value is System.Collections.IList list ? list.Count.ToString()
		: value is System.Collections.IEnumerable items && value is not string ? string.Join(", ", items.Cast<object>())
		: value?.ToString() ?? "null";
}
