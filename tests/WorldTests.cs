/*
 * Checks the cameras, flower drops, fruit, bombs, the box, the base and the decorations of scenes
 * 2 to 5 by moving, touching, dragging and waiting. It then reads positions, counts of clones and
 * component fields. Positions are compared with a tolerance where motion builds up over steps, and
 * exactly where a value is clamped or copied.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The cameras, drops, fruit, bombs, the box and the decorations.
public class WorldTests : SceneTest
{
	// Each physics step closes 40% of the gap to the player's x plus the camera's offset.
	[Theory]
	[InlineData(2, 1.8f)]
	[InlineData(3, -1.5f)]
	[InlineData(4, 1.8f)]
	public void CameraEasesTowardThePlayer(int scene, float offset)
	{
		Load(scene);
		// The offset arithmetic holds only at the 960 x 600 size each test starts with, so the
		// aspect is checked first.
		Assert.Equal(1.6f, Camera.main.aspect);
		float x = At("Main Camera").x;
		Run("move Player 10 0");
		// For example, with the camera at 0 in scene 2 the target is 10 + 1.8 = 11.8, and one step
		// leaves it at 0 + 11.8 × 0.4 = 4.72.
		Assert.Equal(x + (10 + offset - x) * 0.4f, At("Main Camera").x, 4);
	}

	// Drops at 1 s, then every 4, 3, 2 and 1 s: by 5 s, 2, 2, 3 and 5 of them.
	[Fact]
	public void FlowersDropCopiesOfTheirPrefabOnTheirOwnBeat()
	{
		Load(2);
		// Forty-nine waits is just short of the first drop, and the next 201 bring the total to
		// 250.
		Run("wait 49");
		Assert.Equal(0, Count("prefab(Clone)"));
		Run("wait 201");
		float[] flowers = { At("flower").x, At("flower1").x, At("flower2").x, At("flower3").x };
		// Copies are matched to a flower by exact x, so each copy must appear at its flower's x
		// and must not move sideways.
		int[] drops = flowers.Select(x => PlayerLoop.objects.Count(o => o.name == "prefab(Clone)" && o.transform.position.x == x)).ToArray();
		Assert.Equal(new[] { 2, 2, 3, 5 }, drops);
	}

	[Fact]
	public void FruitBobsAndGoesWhenAPlayerTouchesIt()
	{
		Load(2);
		float y = At("fruit").y;
		// Touching the terrain does not remove the fruit, and its y has changed because it bobs.
		Run("wait 10", "touch fruit terrain");
		Assert.NotEqual(y, At("fruit").y);
		Run("touch fruit Player", "touch fruit1 Player");
		Assert.Null(Find("fruit"));
		Assert.Null(Find("fruit1"));
	}

	[Theory]
	[InlineData("Player2")]
	[InlineData("Player3")]
	public void FruitGoesForTheOtherChildren(string child)
	{
		Load(2);
		GameObject other = new GameObject(child);
		// The extra child gets its name as its tag and a collider, so the touch command has a body
		// to collide with.
		other.tag = child;
		other.AddComponent<Collider2D>();
		Run("touch fruit " + child, "touch fruit1 " + child);
		Assert.Null(Find("fruit"));
		Assert.Null(Find("fruit1"));
	}

	[Theory]
	[InlineData("terrain")]
	[InlineData("Player")]
	public void BombTurnsToSmokeWhereItTouches(string other)
	{
		Load(2);
		Vector3 at = At("bomb");
		Run("touch bomb " + other);
		Assert.Null(Find("bomb"));
		// The smoke clone appears at the bomb's exact position.
		Assert.Equal(at, At("smoke(Clone)"));
	}

	[Fact]
	public void BoxStaysInItsBandUntilMovePotThenDragsDropsAndLands()
	{
		Load(5);
		boxDrop box = Get<boxDrop>("box");
		// The camera is placed over the box so that the screen centre, x 480, maps to the box's x
		// of 37.2.
		Camera.main.transform.position = new Vector3(37.2f, -12, -10);
		Run("drag box 480 300", "move box 37.2 -20");
		// Before movePot is set, moves are clamped to the band from -12.712 to -11.6.
		Assert.Equal(-12.712f, At("box").y);
		Run("move box 37.2 -5");
		Assert.Equal(-11.6f, At("box").y);
		box.movePot = true;
		Run("drag box 480 330");
		Assert.Equal(37.2f, At("box").x);
		// Once movePot is set, the drag places the box under the pointer and sets fingerDisappear.
		Assert.Equal(-12.5f, At("box").y, 4);
		Assert.True(box.fingerDisappear);
		Run("release box", "move box 37.2 -20");
		// Releasing the box sets its gravity scale to 35 and lifts the clamp, so a move to -20
		// holds.
		Assert.Equal(35, box.rigidbody2D.gravityScale);
		Assert.Equal(-20, At("box").y);
		Run("touch box board");
		Assert.Null(Find("box"));
		Assert.True(box.timer);
		// Landing on the board removes the box, sets its timer and spawns a copy at y -21.3.
		Assert.Equal(-21.3f, At("prefab(Clone)").y, 4);
	}

	[Fact]
	public void BaseStaysBetweenThirtyEightAndForty()
	{
		Load(5);
		Run("move base 45 -12");
		// Moves past either end of the range 38 to 40 are clamped.
		Assert.Equal(40, At("base").x);
		Run("move base 30 -12");
		Assert.Equal(38, At("base").x);
	}

	[Fact]
	public void DecorationsBobDriftAndTurn()
	{
		Load(2);
		Vector3 arrow = At("arrow"), cloud = At("cloud");
		float turned = Find("light").transform.eulerAngles.z;
		Run("wait 10");
		Assert.NotEqual(arrow.y, At("arrow").y);
		// Ten waits drift the cloud 0.02 to the right and turn the light back by 3 degrees.
		Assert.Equal(cloud.x + 0.02f, At("cloud").x, 4);
		Assert.Equal(turned - 3, Find("light").transform.eulerAngles.z, 3);
		Load(3);
		float x = At("arrow").x;
		// After the player moves to -27 the arrow's x has changed, and at -29 the arrow is gone.
		Run("wait 10", "move Player -27 0");
		Assert.NotEqual(x, At("arrow").x);
		Run("move Player -29 0");
		Assert.Null(Find("arrow"));
		Load(4);
		// Scene 4's firework draws at sorting order 3.
		Assert.Equal(3, Get<Renderer>("firework").sortingOrder);
	}
}
