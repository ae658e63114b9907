/*
 * Checks the home screen (scene 0), the level chooser (scene 1) and the back and restart buttons
 * of scenes 2 to 5 by clicking screen points and then reading PlayerPrefs, the drawn textures and
 * the scenes that were loaded. `Load` clears `loads` after it loads a scene, so the list holds
 * only the loads caused by the commands that follow. Two tests change the screen size to check
 * that the layout scales while the corner buttons keep their places.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void HomeMusicAndSoundFlipTheirPrefsAndIcons()
	{
		Load(0);
		Run("click 80 80", "wait 2");
		// The first press sets the pref to 1 and the first drawn texture to "musicOn", and a
		// second press reverses both.
		Assert.Equal(1, PlayerPrefs.GetInt("pressMusic"));
		Assert.Equal("musicOn", Drawn()[0]);
		Run("click 80 80", "wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("pressMusic"));
		Assert.Equal("musicOff", Drawn()[0]);
		Run("click 185 80", "wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("pressSound"));
		Assert.Equal("soundOn", Drawn()[1]);
	}

	[Fact]
	public void HomeHelpOpensTheInfoWindowAndItsButtonClosesIt()
	{
		Load(0);
		Run("click 290 80");
		Assert.Contains("infostyle", Drawn());
		Run("click 482 497", "wait 1");
		Assert.DoesNotContain("infostyle", Drawn());
		// Closing the window does not load a scene.
		Assert.Empty(loads);
	}

	[Fact]
	public void HomeExitQuits()
	{
		bool quit = false;
		Action quitting = () => quit = true;
		Application.quitting += quitting;
		Load(0);
		Run("click 851 562");
		// The handler is removed before the assert, so this test leaves no handler on the static
		// event.
		Application.quitting -= quitting;
		Assert.True(quit);
	}

	[Fact]
	public void HomePlayLoadsTheLevelChooser()
	{
		Load(0);
		Run("click 479 349");
		Assert.Equal(new[] { 1 }, loads);
	}

	[Fact]
	public void ChooserLoadsHomeLevelOneAndTheUnlockedLevels()
	{
		PlayerPrefs.SetInt("level2", 1);
		PlayerPrefs.SetInt("level3", 1);
		PlayerPrefs.SetInt("level4", 1);
		Load(1);
		Run("wait 1");
		Assert.Equal(new[] { "backtoHome", "Level1style", "Level2lockedbg", "Level3lockedbg", "Level4lockedbg" }, Drawn());
		// Each click starts from a freshly loaded chooser, because every button leaves it, and the
		// test records the first scene that click loads.
		int[] reached = new[] { "click 65 50", "click 330 200", "click 620 200", "click 330 400", "click 620 400" }.Select(click =>
		{
			Load(1);
			Run(click);
			return loads[0];
		}).ToArray();
		// The back button leads home to scene 0, and the four level buttons lead to scenes 2 to 5.
		Assert.Equal(new[] { 0, 2, 3, 4, 5 }, reached);
	}

	[Fact]
	public void ChooserIgnoresLockedLevels()
	{
		// Only level3 is set, and to 2 instead of 1; the level 2 to 4 buttons then load nothing,
		// and the last three textures drawn are the style ones.
		PlayerPrefs.SetInt("level3", 2);
		Load(1);
		Run("click 620 200", "click 330 400", "click 620 400");
		Assert.Empty(loads);
		Assert.Equal(new[] { "Level2style", "Level3style", "Level4style" }, Drawn()[2..]);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void LevelButtonsGoBackAndRestartTheirOwnScene(int scene)
	{
		Load(scene);
		// The button at 805 50 loads the chooser, and the one at 892 50 reloads the same scene.
		Run("click 805 50");
		Assert.Equal(new[] { 1 }, loads);
		Load(scene);
		Run("click 892 50");
		Assert.Equal(new[] { scene }, loads);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void LevelButtonsAreGreyAndInertWhileTheControllerIsInactive(int scene)
	{
		Load(scene);
		MonoBehaviour controller = Get<MonoBehaviour>("Player");
		// Each scene's Player may hold a different controller type, so the field is found by name
		// on whatever type is there.
		controller.GetType().GetField("btnActive").SetValue(controller, false);
		Run("click 805 50", "click 892 50");
		Assert.Empty(loads);
		Assert.Contains("backgrey", Drawn());
		Assert.Contains("restartgrey", Drawn());
	}

	// At 800 x 600 the layout scales by 0.833 and moves down 50; the top-left buttons are pinned.
	[Fact]
	public void NarrowerScreenScalesTheLayoutAndPinsTheCornerButtons()
	{
		Screen.SetResolution(800, 600, false);
		Load(0);
		// At this size the first click loads nothing, and the second, near the pinned corner,
		// still toggles music.
		Run("click 540 430", "click 38 36");
		Assert.Empty(loads);
		Assert.Equal(1, PlayerPrefs.GetInt("pressMusic"));
		Run("click 330 270");
		Assert.Equal(new[] { 1 }, loads);
	}

	// At 1920 x 1080 the layout scales by 1.8 and moves right 96; the top-right buttons are pinned.
	[Fact]
	public void WiderScreenScalesTheLayoutAndPinsTheCornerButtons()
	{
		Screen.SetResolution(1920, 1080, false);
		Load(0);
		Run("click 479 349");
		Assert.Empty(loads);
		// The unscaled play position no longer hits the button, but the scaled point 1100 780
		// does.
		Run("click 1100 780");
		Assert.Equal(new[] { 1 }, loads);
		Load(2);
		Run("click 1550 60");
		Assert.Empty(loads);
		// In scene 2 the back button is pinned near the right edge, so 1550 60 misses and 1650 60
		// loads the chooser.
		Run("click 1650 60");
		Assert.Equal(new[] { 1 }, loads);
	}
}
