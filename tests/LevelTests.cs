/*
 * Drives scene 3's slope and surface menus and scene 4's pulley menus with screen clicks, then
 * checks menu flags, which objects still exist and which clip each animator last played. Each test
 * reloads its scene first, so it starts from a fresh set of objects. The pulley tests depend on
 * click order: a first choice, then possibly a second menu, then repeated default clicks that
 * raise the chosen pulley.
 */
using UnityEngine;
using Xunit;

// Level 2 (slopes) and level 3 (pulleys).
public class LevelTests : SceneTest
{
	[Theory]
	[InlineData("click 710 296", "slope30Render")]
	[InlineData("click 787 281", "slope45Render")]
	[InlineData("click 848 300", "slope60Render")]
	public void SlopeChoiceSetsItsFlagHidesTheMenuAndStartsThePlayer(string click, string flag)
	{
		Load(3);
		SlopeGUI menu = Get<SlopeGUI>("SlopeGUI");
		pController2 child = Get<pController2>("Player");
		Run(click);
		// The flag is read by reflection from the public field named in the data, so one test
		// covers all three slope buttons.
		Assert.True((bool)typeof(SlopeGUI).GetField(flag).GetValue(menu));
		Assert.Null(Find("SlopeGUI"));
		// The player's three flags are all set by the one choice.
		Assert.True(child.moniter && child.Dmoniter && child.slopeJump);
	}

	[Fact]
	public void SurfaceChoiceSetsItsFlagHidesTheMenuAndStartsThePlayer()
	{
		Load(3);
		SlopeGUI2 menu = Get<SlopeGUI2>("SlopeGUI2");
		pController2 child = Get<pController2>("Player");
		Run("click 421 296");
		Assert.True(menu.glassRender && !menu.woodRender);
		Assert.Null(Find("SlopeGUI2"));
		Assert.True(child.moniter && child.Dmoniter && child.slopeJump);
	}

	[Theory]
	[InlineData("click 211 206", "hualun1", "hardlachild", "easylachild")]
	[InlineData("click 459 233", "hualun4", "easylachild", "hardlachild")]
	public void FirstPulleyShowsItselfAndItsRopeChild(string click, string pulley, string rope, string otherRope)
	{
		Load(4);
		Run(click);
		Assert.NotNull(Find(pulley));
		Assert.NotNull(Find(rope));
		Assert.Null(Find(otherRope));
		Assert.Null(Find("smallgift"));
		Assert.Null(Find("Player"));
		Assert.Null(Find("HualunGUI1"));
	}

	[Fact]
	public void SecondPulleyIgnoresTheFirstChoiceAndShowsAnother()
	{
		Load(4);
		// The repeated click lands where the first choice was; the second menu draws that pulley
		// grey at draw index 3 and stays open, so the click is ignored.
		Run("click 294 215", "click 294 215", "wait 1");
		Assert.NotNull(Find("HualunGUI2"));
		Assert.Equal("Hualun2Grey", Drawn()[3]);
		Run("click 378 225", "wait 1");
		Assert.NotNull(Find("hualun32"));
		Assert.NotNull(Find("hardchild3"));
		Assert.Null(Find("HualunGUI2"));
		Assert.Null(Find("Player"));
		Assert.Null(Find("biggift"));
	}

	[Theory]
	[InlineData("click 294 215", "hualun2", 21)]
	[InlineData("click 378 225", "hualun3", 10)]
	[InlineData("click 459 233", "hualun4", 8)]
	public void EachClickRaisesThePulleyToItsLastClip(string choice, string pulley, int last)
	{
		Load(4);
		Run(choice, "wait 1");
		// For example, for hualun2 twenty default clicks give "up20" and three more give only
		// "up21", so extra clicks stop at the last clip.
		Clicks(last - 1);
		Assert.Equal("up" + (last - 1), Get<tk2dSpriteAnimator>(pulley).clipPlaying);
		Clicks(3);
		Assert.Equal("up" + last, Get<tk2dSpriteAnimator>(pulley).clipPlaying);
	}

	[Fact]
	public void TenClicksOnTheSecondPulleyFourBringTheChildBack()
	{
		Load(4);
		pController3 child = Get<pController3>("Player");
		Run("click 294 215", "click 459 233", "wait 2");
		Clicks(9);
		Assert.Equal("up09", Get<tk2dSpriteAnimator>("hualun42").clipPlaying);
		// After nine clicks there are no fireworks yet and the timer still exists; the tenth click
		// and a wait spawn exactly one.
		Assert.Equal(0, Count("fireworks(Clone)"));
		Assert.NotNull(Find("timer"));
		Clicks(1);
		Run("wait 1");
		Assert.Equal(1, Count("fireworks(Clone)"));
		Assert.Null(Find("timer"));
		Assert.Null(Find("hualunguistart2"));
		Assert.Null(Find("hualun42"));
		// The same component instance shows that the original player returns, not a new one.
		Assert.Same(child, Get<pController3>("Player"));
		Assert.True(child.moniter);
	}
}
