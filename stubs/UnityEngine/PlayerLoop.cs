// Stand-in for the Unity engine, not Unity's code: the player loop that loads scenes and sends
// the scripts their messages, driven by the example and the tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// A scene builder per scene number makes that scene's objects; the example registers them.
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static event Action<int> sceneLoaded;

		internal static int levelToLoad = -1;
		private static bool loading;
		private static long frames;
		private static readonly List<Object> destroying = new List<Object>();
		private static readonly List<Invocation> invocations = new List<Invocation>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// The clock in double, so that invocations fall due on the frame they name.
		private static double Now
		{
			get { return frames * Time.deltaTime; }
		}

		private class Invocation
		{
			public MonoBehaviour behaviour;
			public string method;
			public double due;
			public float repeat;
		}

		// The objects are all made first, then every active one gets Awake and OnEnable.
		public static void Load(int index)
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				Remove(gameObject);
			}
			invocations.Clear();
			destroying.Clear();
			Application.loadedLevel = index;
			loading = true;
			scenes[index]();
			loading = false;
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (gameObject.activeSelf)
				{
					Enable(gameObject);
				}
			}
			sceneLoaded?.Invoke(index);
		}

		// A click at a screen point from the top-left, for the next frame.
		public static void Click(float x, float y)
		{
			Input.buttonDown = true;
			Point(x, y);
		}

		public static void Point(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		}

		public static void Frame()
		{
			Time.time = (float)Now;
			foreach (MonoBehaviour behaviour in Active(false))
			{
				if (!behaviour.started && behaviour.gameObject.activeSelf)
				{
					behaviour.started = true;
					Send(behaviour, "Start", null);
				}
			}
			Each("FixedUpdate");
			Each("Update");
			foreach (Invocation invocation in invocations.ToArray())
			{
				if (invocation.due <= Now + 1e-6)
				{
					invocations.Remove(invocation);
					if (!invocation.behaviour.gameObject.destroyed)
					{
						Send(invocation.behaviour, invocation.method, null);
						if (invocation.repeat > 0)
						{
							invocation.due += invocation.repeat;
							invocations.Add(invocation);
						}
					}
				}
			}
			GUI.drawn.Clear();
			GUI.clickTaken = false;
			Each("OnGUI");
			Input.buttonDown = false;
			foreach (Object obj in destroying.ToArray())
			{
				Remove(obj as GameObject);
			}
			destroying.Clear();
			frames++;
			if (levelToLoad >= 0)
			{
				int index = levelToLoad;
				levelToLoad = -1;
				Load(index);
			}
		}

		internal static void Add(GameObject gameObject)
		{
			gameObject.inScene = true;
			objects.Add(gameObject);
			if (!loading && gameObject.activeSelf)
			{
				Enable(gameObject);
			}
		}

		internal static void Added(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && !loading && component.gameObject.inScene && component.gameObject.activeSelf)
			{
				Enable(behaviour);
			}
		}

		internal static void Activated(GameObject gameObject)
		{
			if (loading || !gameObject.inScene || gameObject.destroyed)
			{
				return;
			}
			if (gameObject.activeSelf)
			{
				Enable(gameObject);
			}
			else
			{
				SendAwoken(gameObject, "OnDisable");
			}
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null && !obj.destroyed && !destroying.Contains(obj))
			{
				destroying.Add(obj);
			}
		}

		internal static void Invoke(MonoBehaviour behaviour, string method, float time, float repeat)
		{
			invocations.Add(new Invocation { behaviour = behaviour, method = method, due = Now + time, repeat = repeat });
		}

		// Finds the message by name on the class or a base class, public or not. An exception from
		// it is printed with the class and message names, and the frame goes on.
		internal static void Send(MonoBehaviour behaviour, string message, object value)
		{
			if (behaviour == null)
			{
				return;
			}
			Type type = behaviour.GetType();
			MethodInfo method;
			if (!messages.TryGetValue((type, message), out method))
			{
				for (Type declaring = type; method == null && declaring != typeof(MonoBehaviour); declaring = declaring.BaseType)
				{
					method = declaring.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				}
				messages[(type, message)] = method;
			}
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(type.Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		private static List<MonoBehaviour> Active(bool started)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects)
			{
				if (gameObject.activeSelf)
				{
					foreach (Component component in gameObject.components)
					{
						MonoBehaviour behaviour = component as MonoBehaviour;
						if (behaviour != null && behaviour.awoken && (behaviour.started || !started))
						{
							found.Add(behaviour);
						}
					}
				}
			}
			return found;
		}

		private static void Each(string message)
		{
			foreach (MonoBehaviour behaviour in Active(true))
			{
				if (behaviour.gameObject.activeSelf && !behaviour.gameObject.destroyed)
				{
					Send(behaviour, message, null);
				}
			}
		}

		private static void Enable(GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
				{
					Enable(behaviour);
				}
			}
		}

		private static void Enable(MonoBehaviour behaviour)
		{
			if (!behaviour.awoken)
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake", null);
			}
			Send(behaviour, "OnEnable", null);
		}

		// Only components that have had Awake hear OnDisable and OnDestroy.
		private static void SendAwoken(GameObject gameObject, string message)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.awoken)
				{
					Send(behaviour, message, null);
				}
			}
		}

		// At the end of a frame or a scene: OnDisable if active, then OnDestroy, as Unity does.
		private static void Remove(GameObject gameObject)
		{
			if (gameObject == null || gameObject.destroyed)
			{
				return;
			}
			if (gameObject.activeSelf)
			{
				SendAwoken(gameObject, "OnDisable");
			}
			SendAwoken(gameObject, "OnDestroy");
			gameObject.destroyed = true;
			objects.Remove(gameObject);
		}
	}
}
