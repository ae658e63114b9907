// Stand-in for the Unity engine, not Unity's code: time, input, screen, camera, application,
// saved preferences, the console and the plain components the scripts touch. No physics and no
// renderer: contacts and moves come from the example's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; } = 1f;
	}

	// Mouse positions are Unity's: from the screen's bottom-left.
	public static class Input
	{
		internal static bool buttonDown;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && buttonDown;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 960;
		public static int height { get; private set; } = 600;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	// An orthographic camera of size 5.
	public class Camera : Behaviour
	{
		private float? fixedAspect;

		public float aspect
		{
			get { return fixedAspect ?? (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		public static Camera main
		{
			get
			{
				GameObject found = PlayerLoop.objects.Find(o => o.activeSelf && o.tag == "MainCamera" && o.GetComponent<Camera>() != null);
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			float x = (position.x / Screen.width * 2 - 1) * 5 * aspect;
			float y = (position.y / Screen.height * 2 - 1) * 5;
			return new Vector3(at.x + x, at.y + y, at.z + position.z);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static event Action quitting;

		public static void LoadLevel(int index)
		{
			PlayerLoop.levelToLoad = index;
		}

		public static void Quit()
		{
			quitting?.Invoke();
		}
	}

	// Kept as key=value lines in a plain text file in the working folder, so progress survives a
	// restart as it does on a device.
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1]);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(file);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1f;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }

		public Collision2D(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
