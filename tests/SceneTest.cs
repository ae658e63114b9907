using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static player, as Unity is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads scenes through the example's builders and drives them with its commands.
public abstract class SceneTest
{
	protected static readonly List<int> loads = new List<int>();

	static SceneTest()
	{
		Scenes.Register();
		PlayerLoop.sceneLoaded += loads.Add;
	}

	protected SceneTest()
	{
		Screen.SetResolution(960, 600, false);
		PlayerPrefs.DeleteAll();
	}

	protected static void Load(int scene)
	{
		Scenes.Load(scene);
		loads.Clear();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	protected static void Clicks(int count, string click = "click 480 560")
	{
		Run(Enumerable.Repeat(click, count).ToArray());
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Get<T>(string name)
	{
		return Find(name).GetComponent<T>();
	}

	protected static Vector3 At(string name)
	{
		return Find(name).transform.position;
	}

	protected static int Count(string name)
	{
		return PlayerLoop.objects.Count(o => o.activeSelf && o.name == name);
	}

	// The textures that the last frame drew, in the order drawn.
	protected static string[] Drawn()
	{
		return GUI.drawn.Select(d => d.texture).ToArray();
	}
}
