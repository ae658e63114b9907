// The start: does Unity's part for the game's scripts. It registers the scene builders, loads
// scene 0 and then runs the commands read from standard input, one a line; see the README.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Set only by the Application.quitting handler; the loop checks it before reading each line,
	/// so no further command runs after a script quits.
	/// </summary>
	private static bool quit;

	public static void Main()
	{
		// Both handlers are attached before scene 0 loads, so that load is reported too.
		Application.quitting += () => { Console.WriteLine("quit"); quit = true; };
		PlayerLoop.sceneLoaded += index => Console.WriteLine("scene " + index + " loaded");
		Scenes.Register();
		Scenes.Load(0);
		string line;
		// Ends at the end of input, where ReadLine gives null, or after Application.Quit.
		while (!quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Run(string line)
	{
		// Repeated spaces give no empty words, and a blank line does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
		case "click":
			PlayerLoop.Click(Number(words[1]), Number(words[2]));
			break;
		case "stick":
			Named("joystick").GetComponent<EasyJoystick>().stick = new Vector2(Number(words[1]), Number(words[2]));
			break;
		case "wait":
			// The bound is parsed again on each pass. "wait 0" runs no frame, and the return skips
			// the extra step that the other commands take.
			for (int i = 0; i < int.Parse(words[1]); i++)
			{
				Scenes.Step();
			}
			return;
		case "touch":
			GameObject a = Named(words[1]), b = Named(words[2]);
			// Sent both ways, so each object's scripts hear of the other.
			Touch(a, b);
			Touch(b, a);
			break;
		case "move":
			Named(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), 0);
			break;
		case "drag":
			// Moves the pointer without pressing the button, unlike click, then sends the drag.
			PlayerLoop.Point(Number(words[2]), Number(words[3]));
			Named(words[1]).SendMessage("OnMouseDrag", null);
			break;
		case "release":
			Named(words[1]).SendMessage("OnMouseUp", null);
			break;
		case "show":
			Show();
			return;
		default:
			throw new ArgumentException("commands: click X Y, stick X Y, wait N, touch A B, move A X Y, drag A X Y, release A, show");
		}
		// The frame that shows the command's effect. A click's button press lasts only this frame,
		// because Frame clears it.
		Scenes.Step();
	}

	private static void Touch(GameObject a, GameObject b)
	{
		// The trigger gets b's Collider2D, or null if b has none.
		a.SendMessage("OnCollisionEnter2D", new Collision2D(b));
		a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
	}

	private static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		// Holds only what OnGUI drew in the last frame, because Frame clears the list first.
		foreach ((Rect rect, string texture) in GUI.drawn)
		{
			Console.WriteLine("  drew " + texture + " at " + rect);
		}
		foreach (GameObject shown in PlayerLoop.objects)
		{
			if (shown.activeSelf)
			{
				tk2dSpriteAnimator animator = shown.GetComponent<tk2dSpriteAnimator>();
				Camera camera = shown.GetComponent<Camera>();
				Renderer renderer = shown.GetComponent<Renderer>();
				float turned = shown.transform.eulerAngles.z;
				Console.WriteLine("  " + shown.name + " [" + shown.tag + "] at " + shown.transform.position
					+ (turned != 0 ? " turned " + turned.ToString("0.#", CultureInfo.InvariantCulture) : "")
					+ (camera != null ? " aspect " + camera.aspect.ToString("0.##", CultureInfo.InvariantCulture) : "")
					+ (renderer != null ? " sorting order " + renderer.sortingOrder : "")
					+ (animator != null ? " playing " + animator.clipPlaying : ""));
			}
		}
	}

	private static GameObject Named(string name)
	{
		// Find sees only active objects, so an inactive one also gives this error.
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			throw new ArgumentException("no active object named " + name);
		}
		return found;
	}

	private static float Number(string text)
	{
		// Invariant culture, so "1.5" parses the same whatever the machine's locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
