/*
 * Plays scene 5's wheel stations: menu clicks choose each wheel, "stick" pushes the joystick,
 * "touch" collides two named objects and "wait" lets time pass. SecondWheel and ThirdMenu chain
 * these steps, so tests of later stages first repeat the clicks and stick moves that reach them.
 * The tests then compare positions, animator clips and which menus and pieces still exist.
 */
using UnityEngine;
using Xunit;

// Level 4: the three wheel stations, driven by clicks on the menus and the joystick.
public class WheelTests : SceneTest
{
	// The triangle first, then the second menu's choice.
	private static void SecondWheel(string click)
	{
		Load(5);
		Run("click 412 290", click, "wait 2");
	}

	private static void ThirdMenu()
	{
		SecondWheel("click 641 171");
		// The stick stays pushed left until Player2 touches the third icon; it is then released,
		// and one wait lets the third menu open.
		Run("stick -1 0", "touch Player2 wheelIcon3", "stick 0 0", "wait 1");
	}

	[Fact]
	public void FirstWheelStartsThePlayerAndTheJoystickRollsTheLailuoWheel()
	{
		Load(5);
		wheelGUI menu = Get<wheelGUI>("wheelGUI");
		pController4 child = Get<pController4>("Player");
		Run("stick -1 0");
		// A push before any wheel is chosen does not set goForward.
		Assert.False(child.goForward);
		Run("stick 0 0", "click 557 272");
		// The third button records wheel 3 and sets both render flags.
		Assert.Equal(3, menu.wheelNum1);
		Assert.True(menu.circleRender && menu.boardRender);
		Assert.Null(Find("wheelGUI"));
		Assert.True(child.moniter && child.hMoniter && child.Dmoniter && child.wheelJump);
		Run("stick -1 0", "wait 2");
		Assert.True(child.goForward);
		// After two waits of pushing, lailuo has moved to a negative x and plays "rotation".
		Assert.True(At("lailuo").x < 0);
		Assert.Equal("rotation", Get<tk2dSpriteAnimator>("lailuo").clipPlaying);
	}

	[Fact]
	public void SquareSecondWheelRollsToTheIconAndOpensTheThirdMenu()
	{
		SecondWheel("click 641 171");
		Assert.Null(Find("wheelGUI2"));
		Run("wait 20");
		// The camera settles at this stage's x of 15 minus 1.5.
		Assert.Equal(15 - 1.5f, At("Main Camera").x, 2);
		string[] moving = { "Player2", "board2", "wheel2SquareL", "wheel2SquareR" };
		float[] before = System.Array.ConvertAll(moving, name => At(name).x);
		Run("stick -1 0", "wait 9");
		for (int i = 0; i < moving.Length; i++)
		{
			// All four pieces move left by exactly 1.4 over nine waits, so they travel together.
			Assert.Equal(before[i] - 1.4f, At(moving[i]).x, 3);
		}
		Assert.Null(Find("wheelGUI3"));
		// The stick is still pushed here, so the touch alone opens the third menu and sets Player2
		// to "idle".
		Run("touch Player2 wheelIcon3", "wait 5");
		Assert.NotNull(Find("wheelGUI3"));
		Assert.Equal("idle", Get<tk2dSpriteAnimator>("Player2").clipPlaying);
		for (int i = 0; i < moving.Length; i++)
		{
			// Five more waits leave every piece where the touch stopped it.
			Assert.Equal(before[i] - 1.4f, At(moving[i]).x, 3);
		}
	}

	// The sigh comes 1.5 s (75 frames) after the push, the fail window 1 s (50 frames) later.
	[Theory]
	[InlineData("click 350 480", 1)]
	[InlineData("click 622 480", 5)]
	public void OtherSecondWheelSighsThenOpensTheFailWindow(string click, int scene)
	{
		SecondWheel("click 557 162");
		tk2dSpriteAnimator child = Get<tk2dSpriteAnimator>("Player2");
		// One push and release followed by 73 waits still shows "idleSit", and the next wait shows
		// "sitSigh"; the fail texture appears exactly fifty waits after that.
		Run("stick -1 0", "stick 0 0", "wait 73");
		Assert.Equal("idleSit", child.clipPlaying);
		Run("wait 1");
		Assert.Equal("sitSigh", child.clipPlaying);
		Run("wait 49");
		Assert.DoesNotContain("failstyle", Drawn());
		Run("wait 1");
		Assert.Contains("failstyle", Drawn());
		// Player2 is still at x 15.
		Assert.Equal(15, At("Player2").x);
		Run(click);
		// The fail window's left button loads the chooser, and its right button reloads this
		// scene.
		Assert.Equal(new[] { scene }, loads);
	}

	[Theory]
	[InlineData("click 562 112", "wheel3CircleL")]
	[InlineData("click 735 131", "wheel3LailuoL")]
	public void ThirdWheelReplacesTheSecondStageAndRollsWithTheBoard(string click, string wheel)
	{
		ThirdMenu();
		Run(click, "wait 2");
		// The third choice removes the second stage's player, board and square wheels and creates
		// Player3.
		Assert.Null(Find("wheelGUI3"));
		foreach (string gone in new[] { "Player2", "board2", "wheel2SquareL", "wheel2SquareR" })
		{
			Assert.Null(Find(gone));
		}
		Assert.NotNull(Find("Player3"));
		Run("wait 20");
		// The camera settles at 30 minus 1.5 for this stage.
		Assert.Equal(30 - 1.5f, At("Main Camera").x, 2);
		float wheelX = At(wheel).x, boardX = At("board3").x;
		Run("stick -1 0", "wait 9");
		// Nine waits of pushing move both the wheel and board3 by 0.4, less than the 1.4 of the
		// square stage.
		Assert.Equal(wheelX - 0.4f, At(wheel).x, 3);
		Assert.Equal(boardX - 0.4f, At("board3").x, 3);
	}

	// The third menu opened after another second wheel: its pieces go too, and nothing touches
	// them once they are destroyed.
	[Fact]
	public void ThirdWheelAlsoRemovesAnotherSecondWheel()
	{
		SecondWheel("click 557 162");
		System.IO.TextWriter output = System.Console.Out;
		System.IO.StringWriter log = new System.IO.StringWriter();
		// Console output is captured while the commands run, and the finally block restores it
		// even if a command throws, so later tests still write to the real console.
		System.Console.SetOut(log);
		try
		{
			Run("touch Player2 wheelIcon3", "wait 1", "click 562 112", "wait 3");
		}
		finally
		{
			System.Console.SetOut(output);
		}
		Assert.Null(Find("wheel2CircleL"));
		Assert.Null(Find("wheel2CircleR"));
		Assert.Null(Find("board2"));
		Assert.NotNull(Find("wheel3CircleL"));
		// Nothing was written to the console during the sequence.
		Assert.Equal(string.Empty, log.ToString());
	}

	[Fact]
	public void SecondAndThirdMenusIgnoreTheFirstWheel()
	{
		SecondWheel("click 412 180");
		// On the second menu, the first wheel's button leaves wheelNum2 at 0 and is drawn grey.
		Assert.Equal(0, Get<wheelGUI2>("wheelGUI2").wheelNum2);
		Assert.Contains("style1Grey", Drawn());
		// The square is then chosen, the third menu is reached, and its first-wheel button is
		// clicked.
		Run("click 641 171", "wait 1", "stick -1 0", "touch Player2 wheelIcon3", "stick 0 0", "wait 1", "click 417 130", "wait 1");
		Assert.Equal(0, Get<wheelGUI3>("wheelGUI3").wheelNum3);
		Assert.Contains("style1Grey", Drawn());
		// The third menu stays open after the ignored click.
		Assert.NotNull(Find("wheelGUI3"));
	}
}
