/*
 * Drives the example's scenes through Program.Run commands and checks the shared static state: the
 * scene index, Time.timeScale, AudioListener.volume, which panels are active and what was logged.
 * The constructor resets that state and calls Program.Start, so each test begins on the main menu;
 * Engine.Load jumps straight to another scene. Because the engine state is static, tests run one
 * at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, through the example's scenes and commands.
public class Jobs
{
	readonly StringWriter log = new StringWriter();

	public Jobs()
	{
		// Debug.Log writes through Console, so every log line the scripts produce lands in log for
		// the asserts.
		Console.SetOut(log);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
		// PlayerPrefs lives in a static dictionary for the whole run, so values set by an earlier
		// test must be reset here.
		PlayerPrefs.SetInt("Unlocked", 0);
		PlayerPrefs.SetInt("Removeads", 0);
		Program.Start();
	}

	// Opens the level screen and runs its first frame.
	static void OpenLevels()
	{
		// Loading by index skips the menu; the frame that follows runs the level screen's Start.
		Engine.Load(2);
		Program.Run("frames 1");
	}

	static bool[] Shown()
	{
		// Order follows Program.panels: the loading panel first, then lock2 to lock20 on the level
		// screen.
		return Program.panels.Select(panel => panel.activeSelf).ToArray();
	}

	[Fact]
	public void EscapeTogglesQuitPanel()
	{
		var menu = (Mainmenu)Program.screen;
		Program.Run("key Escape");
		Assert.True(menu.quitpanel.activeSelf);
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		Program.Run("key Escape");
		Assert.False(menu.quitpanel.activeSelf);
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
	}

	[Fact]
	public void PlayShowsLoadingThenLevelsMenu()
	{
		Program.Run("click OnPlay");
		Assert.Equal(new[] { false, true }, Shown());
		// A requested load is applied only at the end of a frame, so the scene is still 1 after
		// these 29 frames and becomes 2 on the next one.
		Program.Run("frames 29");
		Assert.Equal(1, Engine.scene);
		Program.Run("frames 1");
		Assert.Equal(2, Engine.scene);
	}

	[Fact]
	public void NoClosesQuitPanelWithTimeAndSound()
	{
		Program.Run("key Escape");
		Program.Run("click onno");
		Assert.Equal(new[] { false, false }, Shown());
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
	}

	[Fact]
	public void YesQuits()
	{
		Program.Run("click onyes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RateUsOpensStore()
	{
		Program.Run("click onrateus");
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", log.ToString());
	}

	[Fact]
	public void EmptyButtonsDoNothing()
	{
		Program.Run("click rollercoaster");
		Program.Run("click gametruckcar");
		Assert.Equal(1, Engine.scene);
		Assert.Equal(new[] { false, false }, Shown());
		Assert.Equal("", log.ToString());
	}

	[Fact]
	public void OpeningHidesLoadingAndUnlockedLocks()
	{
		PlayerPrefs.SetInt("Unlocked", 3);
		OpenLevels();
		// With Unlocked 3, the first 4 entries (the loading panel and lock2 to lock4) are hidden,
		// leaving 16 of the 20 shown.
		Assert.Equal(Enumerable.Repeat(false, 4).Concat(Enumerable.Repeat(true, 16)), Shown());
	}

	[Fact]
	public void RaisingUnlockedHidesNewLocksNextFrame()
	{
		PlayerPrefs.SetInt("Unlocked", 2);
		OpenLevels();
		Program.Run("pref Unlocked 5");
		Assert.Equal(Enumerable.Repeat(false, 6).Concat(Enumerable.Repeat(true, 14)), Shown());
	}

	[Fact]
	public void InstanceIsOpenLevelScreen()
	{
		Engine.Load(2);
		Assert.Same(Program.screen, Levelsslection.Instance);
	}

	[Fact]
	public void LevelButtonShowsLoadingThenAdThenLevel()
	{
		OpenLevels();
		// The 19 reaches the method as a string argument, passed by reflection.
		Program.Run("click ButtonClick 19");
		Assert.Equal(19, Levelsslection.LevelSelected);
		Assert.True(Program.panels[0].activeSelf);
		Assert.DoesNotContain("couldn't be started", log.ToString());
		Program.Run("frames 14");
		Assert.DoesNotContain("interstitial", log.ToString());
		Program.Run("frames 1");
		Assert.EndsWith("Ads: interstitial shown\nAds: banner hidden\n", log.ToString());
		Program.Run("frames 24");
		Assert.Equal(2, Engine.scene);
		Program.Run("frames 1");
		Assert.Equal(3, Engine.scene);
		Assert.EndsWith("Ads: banner hidden\nLevelSelected 19\n", log.ToString());
	}

	[Fact]
	public void RemoveadsSkipsTheAdFromLevel7On()
	{
		PlayerPrefs.SetInt("Removeads", 1);
		OpenLevels();
		Program.Run("click ButtonClick 6");
		Program.Run("frames 15");
		Assert.Contains("interstitial", log.ToString());
		// Clearing the log makes the second check see only level 7's output.
		log.GetStringBuilder().Clear();
		OpenLevels();
		Program.Run("click ButtonClick 7");
		Program.Run("frames 15");
		Assert.DoesNotContain("interstitial", log.ToString());
	}

	[Fact]
	public void OtherLevelStringsDoNothing()
	{
		OpenLevels();
		// LevelSelected is static and survives between tests, so it is zeroed to show that neither
		// click changes it.
		Levelsslection.LevelSelected = 0;
		Program.Run("click ButtonClick 21");
		Program.Run("click ButtonClick level1");
		Program.Run("frames 41");
		Assert.Equal((0, 2), (Levelsslection.LevelSelected, Engine.scene));
		Assert.False(Program.panels[0].activeSelf);
		Assert.Equal("", log.ToString());
	}

	[Fact]
	public void BackOpensMainMenu()
	{
		OpenLevels();
		// Zeroed first so the assert shows that the back button sets it to 1.
		Time.timeScale = 0;
		Program.Run("click bckbtnlvl");
		Assert.Equal((1, 1f), (Engine.scene, Time.timeScale));
		Assert.Equal("Ads: banner shown at the top\n", log.ToString());
	}

	[Fact]
	public void CollisionLogsOnlyForPlayertest()
	{
		Engine.Load(3);
		Program.Run("collide playertest");
		Program.Run("collide Player");
		Assert.DoesNotContain("collision working", log.ToString());
		// Only this exact spelling logs, so tag matching is case-sensitive.
		Program.Run("collide Playertest");
		Assert.Contains("collision working", log.ToString());
	}
}
