/*
 * Drives the engine from typed commands. Start registers the Intro and Play builders and loads
 * Intro. Run then reads commands word by word, Do applies each one through Host, Input or the
 * target object, and Host.Frame runs as many frames as Do returns. A key, tap or contact set by a
 * command is only seen during the next frame, so every accepted command is followed by at least
 * one frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part on the stand-in: builds the Intro and Play scenes in place of the
/// engine's scene files, and runs frames from typed commands, given as arguments or one a line.
/// </summary>
public static class Program
{
	/// <summary>
	/// The number of words each command takes after its name; Run uses it to cut out the arguments
	/// and step past them.
	/// </summary>
	private static readonly Dictionary<string, int> Arguments = new Dictionary<string, int>
	{
		{ "key", 1 }, { "tilt", 3 }, { "click", 1 }, { "touch", 2 }, { "send", 2 }, { "wait", 1 }, { "seed", 1 }, { "show", 0 }
	};

	/// <summary>
	/// With arguments the whole list runs once; otherwise each input line is split on spaces and
	/// run, and the scene carries over from one line to the next until input ends.
	/// </summary>
	public static void Main(string[] args)
	{
		Start();
		if (args.Length > 0)
		{
			Run(args);
			return;
		}
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
	}

	/// <summary>
	/// Registers the scenes and starts in Intro, with the device held flat.
	/// </summary>
	public static void Start()
	{
		Host.AddScene("Intro", Intro);
		Host.AddScene("Play", Play);
		// Input.acceleration is static and survives a scene load, so it is zeroed here; each test
		// calls Start, so a tilt left by one test does not carry into the next.
		Input.acceleration = Vector3.zero;
		Host.Load("Intro");
	}

	public static void Run(params string[] words)
	{
		for (int i = 0; i < words.Length;)
		{
			string command = words[i++];
			int count;
			// Only the rejected name is skipped, so the words after it are read as commands: a
			// trailing "tilt 1 2" prints three unknown command lines.
			if (!Arguments.TryGetValue(command, out count) || i + count > words.Length)
			{
				Console.WriteLine("unknown command: " + command);
				continue;
			}
			int frames = Do(command, words[i..(i + count)]);
			i += count;
			for (int frame = 0; frame < frames; frame++)
			{
				Host.Frame();
			}
		}
	}

	/// <summary>
	/// Carries out one command and returns how many frames follow it: none where it names no object.
	/// </summary>
	private static int Do(string command, string[] args)
	{
		GameObject target = null;
		if (command == "click" || command == "touch" || command == "send")
		{
			target = Host.Find(args[0]);
			if (target == null)
			{
				Console.WriteLine("unknown object: " + args[0]);
				return 0;
			}
		}
		switch (command)
		{
			case "key":
				KeyCode key;
				if (!Enum.TryParse(args[0], out key))
				{
					Console.WriteLine("unknown key: " + args[0]);
					return 0;
				}
				// Host.Frame clears Input.pressed at the end of a frame, so the key is down for
				// exactly the one frame Do asks for.
				Host.Press(key);
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(args[0]), Number(args[1]), Number(args[2]));
				break;
			case "click":
				Host.Click(target);
				break;
			case "touch":
				// The second word is a tag, not a name: the first object in creation order with
				// that tag and a collider is used, so in Play "Untagged" resolves to Floor.
				GameObject other = Host.Objects.FirstOrDefault(o => o.tag == args[1] && o.collider != null);
				if (other == null)
				{
					Console.WriteLine("unknown tag: " + args[1]);
					return 0;
				}
				Host.Touch(target, other.collider);
				break;
			case "send":
				// The message is called at once, not queued for the next frame as click and touch
				// are.
				target.SendMessage(args[1]);
				break;
			case "wait":
				// Seconds become whole frames, never fewer than one: at 1/60 s, wait 0.5 runs 30
				// frames, wait 1.1 runs 66 and wait 0 runs 1.
				return Math.Max(1, (int)Math.Round(Number(args[0]) / Time.deltaTime));
			case "seed":
				UnityEngine.Random.seed = int.Parse(args[0]);
				break;
			case "show":
				Show();
				break;
		}
		return 1;
	}

	private static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A line for each object active in hierarchy, then GManager's GS where the scene has one.
	/// </summary>
	private static void Show()
	{
		GManager manager = null;
		foreach (GameObject o in Host.Objects)
		{
			if (!o.activeInHierarchy)
			{
				continue;
			}
			Vector3 p = o.transform.position;
			Vector3 r = o.transform.eulerAngles;
			string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:F1}, {2:F1}, {3:F1}) ({4:F1}, {5:F1}, {6:F1})", o.name, p.x, p.y, p.z, r.x, r.y, r.z);
			if (o.guiTexture != null && o.guiTexture.texture != null)
			{
				line += " " + o.guiTexture.texture.name;
			}
			Console.WriteLine(line);
			manager = manager ?? o.GetComponent<GManager>();
		}
		if (manager != null)
		{
			Console.WriteLine("GS " + manager.GS);
		}
	}

	private static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f, GameObject parent = null)
	{
		// Constructing the object adds it to Host.Objects. The parent link feeds only
		// activeInHierarchy, so hiding GUI_Control or GUI_Menu also deactivates the buttons under
		// it.
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		made.transform.parent = parent == null ? null : parent.transform;
		return made;
	}

	private static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	private static void Intro()
	{
		GameObject camera = Make("Main Camera", 0f, 5f, -10f);
		camera.transform.rotation = Quaternion.Euler(10f, 270f, 0f);
		camera.AddComponent<Camera>();
		camera.AddComponent<introCamera>();
		camera.AddComponent<Intro>();
		Make("Logo", 0f, 8f, 0f).AddComponent<RotateSelf>();
		GameObject board = Make("Board");
		GameObject stick = Make("Stick", 3f, 0f, 0f);
		turnAround orbit = stick.AddComponent<turnAround>();
		orbit.obj1 = stick;
		orbit.obj2 = board;
		GameObject hand = Make("Hand", -3f, 1f, 0f);
		hand.AddComponent<handMove>();
		Make("Shadow").AddComponent<Follow>().Target = hand;
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>().clip = Clip("Music");
		music.AddComponent<playSound>();
		Make("Start").AddComponent<SceneMove>().SceneName = "Play";
		Make("Internet").AddComponent<EnterInternet>();
		Make("Manual").AddComponent<EnterManual>();
	}

	private static void Play()
	{
		GameObject manager = Make("GameManager");
		manager.AddComponent<AudioSource>();
		GManager game = manager.AddComponent<GManager>();
		// Indices 0 to 5 hold BackDo, Do, Gae, Gul, Yut and Mo; GUI_Result shows one by name,
		// which the tests read back.
		game.yuts = new Texture[6];
		string[] results = { "BackDo", "Do", "Gae", "Gul", "Yut", "Mo" };
		for (int i = 0; i < 6; i++)
		{
			game.yuts[i] = new Texture { name = results[i] };
		}
		game.ReadySound = Clip("Ready");
		game.GoSound = Clip("Go");
		game.FinishSound = Clip("Finish");
		game.yutsBDo = Clip("BackDo");
		game.yutsDo = Clip("Do");
		game.yutsGae = Clip("Gae");
		game.yutsGul = Clip("Gul");
		game.yutsYut = Clip("Yut");
		game.yutsMo = Clip("Mo");
		GameObject[] yut = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			string name = "yut" + (i + 1);
			yut[i] = Make(name, 0f, 0f, i);
			yut[i].AddComponent<Rigidbody>();
			yut[i].AddComponent<addForce>().GM = game;
			foreach (string side in new[] { "Up", "Dn" })
			{
				// Each stick gets two child faces, named and tagged yutNUp and yutNDn, each with a
				// collider, so "touch Floor yut3Up" has yut3's up face strike the floor.
				GameObject face = Make(name + side, 0f, 0f, i, yut[i]);
				face.tag = name + side;
				face.AddComponent<Collider>();
			}
		}
		game.yut1 = yut[0];
		game.yut2 = yut[1];
		game.yut3 = yut[2];
		game.yut4 = yut[3];
		game.hand = Make("Hand", 1f, 1f, 1.5f);
		game.hand.transform.rotation = Quaternion.Euler(3f, 0f, 0f);
		game.handCol1 = Make("HandCol1", 1f, 0.5f, 0.5f);
		game.handCol2 = Make("HandCol2", 1f, 0.5f, 1.5f);
		game.handCol3 = Make("HandCol3", 1f, 0.5f, 2.5f);
		game.GUI_Control = Make("GUI_Control");
		foreach (string button in new[] { "Left", "Right", "Shoot" })
		{
			Send send = Make(button, 0f, 0f, 0f, game.GUI_Control).AddComponent<Send>();
			send.Target = manager;
			send.MethodName = "btn" + button;
		}
		game.GUI_Menu = Make("GUI_Menu");
		Send replay = Make("Replay", 0f, 0f, 0f, game.GUI_Menu).AddComponent<Send>();
		replay.Target = manager;
		replay.MethodName = "Replay";
		Make("Home", 0f, 0f, 0f, game.GUI_Menu).AddComponent<SceneMove>().SceneName = "Intro";
		game.GUI_Black = Make("GUI_Black");
		game.GUI_Result = Make("GUI_Result");
		game.GUI_Result.AddComponent<GUITexture>();
		game.AnotherSpeaker = Make("Whip");
		game.AnotherSpeaker.AddComponent<AudioSource>().clip = Clip("Whip");
		game.AnotherSpeaker.AddComponent<whipSounds>();
		GameObject clack = Make("Clack");
		clack.AddComponent<AudioSource>().clip = Clip("Clack");
		clack.AddComponent<StickSound>();
		GameObject floor = Make("Floor");
		// Floor's collider is not a trigger, so a touch on it arrives as OnCollisionEnter;
		// DeathZone's is a trigger, so a touch there arrives as OnTriggerEnter.
		floor.AddComponent<Collider>();
		floor.AddComponent<checkYut>().AnotherSpeaker = clack;
		GameObject deathZone = Make("DeathZone", 0f, -20f, 0f);
		deathZone.AddComponent<Collider>().isTrigger = true;
		deathZone.AddComponent<DeathZone>();
		GameObject camera = Make("Main Camera", 10f, 5f, 1.5f);
		camera.transform.rotation = Quaternion.Euler(20f, 270f, 0f);
		camera.AddComponent<Camera>();
		CameraAct act = camera.AddComponent<CameraAct>();
		act.GM = game;
		act.yut1 = yut[0];
		act.yut2 = yut[1];
		act.yut3 = yut[2];
		act.yut4 = yut[3];
	}
}
