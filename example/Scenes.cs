// The host's part for each scene: made in code with only the objects, names, tags and components
// that the scripts look up, as Unity would load them from the scene files (0 home, 1 level chooser,
// 2 to 5 levels 1 to 4). The example and the tests load scenes through these builders.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Set by the sceneLoaded handler. Step clears it before each frame to learn whether that frame
	/// loaded a scene.
	/// </summary>
	private static bool loaded;

	public static void Register()
	{
		// A handler is added on every call, so calling Register twice adds it twice.
		PlayerLoop.sceneLoaded += index => loaded = true;
		PlayerLoop.scenes[0] = () => { MainCamera(); Make("homeGUI").AddComponent<homeGUI>(); };
		PlayerLoop.scenes[1] = () => { MainCamera(); Make("ChooseLevel").AddComponent<ChooseLevel>(); };
		PlayerLoop.scenes[2] = Level1;
		PlayerLoop.scenes[3] = Level2;
		PlayerLoop.scenes[4] = Level3;
		PlayerLoop.scenes[5] = Level4;
	}

	/// <summary>
	/// PlayerLoop.Load makes the objects and sends Awake and OnEnable. Start and the first Update
	/// only come with the frame that Step runs.
	/// </summary>
	public static void Load(int index)
	{
		PlayerLoop.Load(index);
		Step();
	}

	// One frame; after a scene load, that scene's first frame too.
	public static void Step()
	{
		// Frame loads a scene asked for by Application.LoadLevel only at its end. The recursive
		// Step then gives that scene its first frame in the same call. A scene that asks for
		// another load on its first frame keeps recursing.
		loaded = false;
		PlayerLoop.Frame();
		if (loaded)
		{
			Step();
		}
	}

	private static void Level1()
	{
		MainCamera().AddComponent<CamFollow>();
		// Touching gives the object a Collider2D, so the touch command can pass it as the other
		// side of a trigger.
		Touching("Player", 0, 0).AddComponent<pController>();
		Make("levelGUI1").AddComponent<levelGUI1>();
		Make("flower", -4, 4).AddComponent<flowerScript>();
		Make("flower1", -2, 4).AddComponent<flowerScript1>();
		Make("flower2", 2, 4).AddComponent<flowerScript2>();
		Make("flower3", 4, 4).AddComponent<flowerScript3>();
		Touching("fruit", 3, 1).AddComponent<fruitDestroy>();
		Touching("fruit1", 5, 1).AddComponent<fruitDestroy1>();
		Touching("bomb", 6, 3).AddComponent<explosion>();
		Touching("terrain", 0, -3);
		Make("arrow", 1, 2).AddComponent<arrowDown>();
		Make("cloud", 0, 4).AddComponent<cloud>();
		Make("light", 0, 5).AddComponent<lightrotate>();
	}

	private static void Level2()
	{
		MainCamera().AddComponent<CamFollow2>();
		Touching("Player", 0, 0).AddComponent<pController2>();
		Make("levelGUI2").AddComponent<levelGUI2>();
		Make("SlopeGUI").AddComponent<SlopeGUI>();
		Make("SlopeGUI2").AddComponent<SlopeGUI2>();
		Make("arrow", -5, 2).AddComponent<arrowLevel2>();
	}

	private static void Level3()
	{
		MainCamera().AddComponent<CamFollow3>();
		Touching("Player", 0, 0).AddComponent<pController3>();
		Make("levelGUI3").AddComponent<levelGUI3>();
		Make("HualunGUI1").AddComponent<Guihualun1>();
		Make("HualunGUI2").AddComponent<Guihualun2>();
		Make("hualunguistart2").AddComponent<hualungui2box>();
		// Bare objects with no components, each tagged with its own name, for scripts that look
		// them up.
		foreach (string name in new[] { "hardlachild", "easylachild", "smallgift", "biggift", "hardchild2", "hardchild3", "timer", "hualun1", "hualun12", "hualun22", "hualun32" })
		{
			Make(name);
		}
		Animated("hualun2").AddComponent<hualun2up>();
		Animated("hualun3").AddComponent<hualun3up>();
		Animated("hualun4").AddComponent<hualun4up>();
		Animated("hualun42").AddComponent<hualun4up2>();
		GameObject fireworks = Make("firework");
		// Gives the fireworks a Renderer, whose sorting order the show command prints.
		fireworks.AddComponent<Renderer>();
		fireworks.AddComponent<firework>();
	}

	private static void Level4()
	{
		MainCamera().AddComponent<CamFollow4>();
		Touching("Player", 0, 0).AddComponent<pController4>();
		// Made by hand rather than with Touching, so that it has both an animator and a collider.
		GameObject child2 = Animated("Player2", 15, 0);
		child2.AddComponent<Collider2D>();
		child2.AddComponent<pController42>();
		Touching("Player3", 30, 0);
		Make("levelGUI4").AddComponent<levelGUI4>();
		Make("wheelGUI").AddComponent<wheelGUI>();
		Make("wheelGUI2").AddComponent<wheelGUI2>();
		Make("wheelGUI3").AddComponent<wheelGUI3>();
		Make("wheelIcon2").AddComponent<wheelIcon2>();
		Touching("wheelIcon3", 8, 0).AddComponent<wheelIcon3>();
		Make("board2", 15, -1).AddComponent<boardMove>();
		Make("board3", 30, -1);
		// Each shape gets an L and an R wheel at x minus or plus 1 around board2 at 15 and board3
		// at 30, at y -1.5. For example, wheel2CircleL sits at (14, -1.5) and wheel3CircleR at
		// (31, -1.5). Square makes no wheel3 objects, and the Lailuo ones on board3 are animated.
		foreach (string shape in new[] { "San", "Five", "Circle", "Square", "Lailuo" })
		{
			foreach (string side in new[] { "L", "R" })
			{
				float x = side == "L" ? -1 : 1;
				GameObject wheel2 = Make("wheel2" + shape + side, 15 + x, -1.5f);
				if (shape == "Square")
				{
					wheel2.AddComponent<squareMove>();
				}
				else if (shape == "Lailuo")
				{
					Animated("wheel3" + shape + side, 30 + x, -1.5f).AddComponent<lailuoRot1>();
				}
				else
				{
					Make("wheel3" + shape + side, 30 + x, -1.5f);
				}
			}
		}
		Animated("lailuo", 0, -1).AddComponent<lailuoRot>();
		Make("joystick").AddComponent<EasyJoystick>();
		GameObject box = Touching("box", 37.2f, -12);
		box.AddComponent<Rigidbody2D>();
		box.AddComponent<boxDrop>();
		Make("base", 39, -12).AddComponent<baseMove>();
		Touching("board", 37.2f, -14);
	}

	private static GameObject MainCamera()
	{
		// The MainCamera tag together with the Camera component lets Camera.main find it. Its z of
		// -10 keeps the scene at z 0 in front of it.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<camControl>();
		return camera;
	}

	/// <summary>
	/// The tag equals the name, so a lookup by tag finds the same object as a lookup by name.
	/// Without x and y, the object sits at the origin.
	/// </summary>
	private static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject made = new GameObject(name);
		made.tag = name;
		made.transform.position = new Vector3(x, y, 0);
		return made;
	}

	private static GameObject Touching(string name, float x, float y)
	{
		GameObject made = Make(name, x, y);
		made.AddComponent<Collider2D>();
		return made;
	}

	private static GameObject Animated(string name, float x = 0, float y = 0)
	{
		// Adds the animator whose playing clip the show command prints.
		GameObject made = Make(name, x, y);
		made.AddComponent<tk2dSpriteAnimator>();
		return made;
	}
}
