/*
 * Checks the main menu from launch: default preferences, options that persist, the about, credits
 * and music screens, track shuffling, the check-in and leaderboard buttons, and text sizing.
 * Host.Start on the test's own preferences file acts as a relaunch, so a value set in one launch
 * can be checked in the next.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The main menu and the screens it leads to.</summary>
public class MenuTests : Play
{
	[Fact]
	public void LaunchOpensTheMainMenuWithDefaultsAndAnOpenTrack()
	{
		Host.Wait(1.2f);
		Assert.Equal(GameState.MainMenu, InGameUI.gameState);
		Assert.True(Shows("button \"Start Game\""));
		Assert.Equal(500, PlayerPrefs.GetInt("High Score"));
		Assert.Equal("Locked Track------------------2000 Points Needed", PlayerPrefs.GetString("Wassup Text"));
		Assert.True(Shows("guitext Lives: \"Lives : 5\""));
		AudioSource music = Find<AudioSource>("GUI");
		Assert.True(music.isPlaying);
		// tracks[0..3] is the first three tracks, the ones open on a fresh file.
		Assert.Contains(music.clip.name, Scene.tracks[0..3]);
	}

	[Fact]
	public void TheWipeRunsOnceOnly()
	{
		File.WriteAllText(preferences, "High Score\tint\t9000\n");
		Host.Start(preferences);
		// This file has no Reset key, so the launch wipes it and the stored 9000 gives way to the
		// default 500. A 9000 set afterwards survives the next launch on the same file.
		Assert.Equal(500, PlayerPrefs.GetInt("High Score"));
		PlayerPrefs.SetInt("High Score", 9000);
		Host.Start(preferences);
		Assert.Equal(9000, MenuGUI.highScore);
	}

	[Fact]
	public void OptionsAreSavedAndAppliedOnTheNextLaunch()
	{
		Tap("Options");
		Tap("Medium");
		Tap("Mute");
		Tap("Button Controls");
		Assert.True(GameObject.Find("Left") != null);
		Tap("Back");
		Assert.Equal(GameState.MainMenu, InGameUI.gameState);
		// Relaunching reads the options back: Medium took quality from 1 to 2, Mute set the volume
		// to 0, and the button style brings the Left and Right buttons back.
		Host.Start(preferences);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(ControlStyle.Buttons, InGameUI.controlStyle);
		Assert.True(GameObject.Find("Right") != null);
		Tap("Options");
		Tap("Tilt Controls");
		Assert.True(GameObject.Find("Left") == null);
	}

	[Fact]
	public void QualityCyclesLowMediumHigh()
	{
		Tap("Options");
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		// Each tap on the quality button raises the level by one and wraps from 2 to 0, so
		// Quality, High and Low take it from 1 to 2, then 0, then 1.
		Tap("Quality");
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Tap("High");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Equal(1, PlayerPrefs.GetInt("Quality Level"));
		Tap("Low");
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.True(Shows("button \"Medium\""));
	}

	[Fact]
	public void AboutAndBack()
	{
		Tap("About DrameTix");
		Assert.True(Shows("label \"About DrameTix\""));
		Tap("Back");
		Assert.True(Shows("button \"Start Game\""));
	}

	[Fact]
	public void CreditsAndBack()
	{
		Tap("Credits");
		Assert.True(Shows("Project Director"));
		Tap("Back");
		Assert.True(Shows("button \"Start Game\""));
	}

	[Fact]
	public void MusicSelectionLocksPlaysAndScrolls()
	{
		Tap("Start Game");
		Tap("Locked Track------------------2000 Points Needed");
		// A locked track only plays the menu effect and leaves the menu open.
		Assert.True(Find<AudioSource>("Menu FX").isPlaying);
		Assert.Equal(GameState.MusicSelectionMenu, InGameUI.gameState);
		Assert.False(Shows("Locked Track-----------------25000 Points Needed"));
		// A 90-pixel drag scrolls the list far enough to show the 25000-point entry, and the
		// half-second wait lets the scroll move first.
		Host.Drag(90);
		Host.Wait(0.5f);
		Assert.True(Shows("Locked Track-----------------25000 Points Needed"));
		Host.Drag(-90);
		Host.Wait(0.5f);
		Tap("Do That Hula Hoop Instrumental");
		Host.Wait(3);
		Assert.Equal(GameState.Game, InGameUI.gameState);
		Assert.Equal("Do That Hula Hoop Instrumental", Find<AudioSource>("GUI").clip.name);
	}

	[Fact]
	public void MusicPlayerPlaysUnlockedTracksAndGoesBack()
	{
		Tap("Music Player");
		AudioSource music = Find<AudioSource>("GUI");
		Assert.False(music.isPlaying);
		Tap("Shuffle");
		Host.Wait(2.5f);
		Assert.True(music.isPlaying);
		Assert.Contains(music.clip.name, Scene.tracks[0..3]);
		Assert.True(Shows("label \"" + music.clip.name + "\""));
		Tap("Stop");
		Assert.False(music.isPlaying);
		// Leaving the player destroys it, and within 2.5 s the menu starts its own music again.
		Tap("Back");
		Assert.Equal(GameState.MainMenu, InGameUI.gameState);
		Assert.True(GameObject.Find("Music Player") == null);
		Host.Wait(2.5f);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void ANewTrackFollowsOneThatEnds()
	{
		Host.Wait(1.2f);
		AudioSource music = Find<AudioSource>("GUI");
		// Waiting out the rest of the clip plus one second ends it, and a time under one second
		// shows that a new clip has started.
		Host.Wait(music.clip.length - music.time + 1);
		Assert.True(music.isPlaying);
		Assert.True(music.time < 1);
	}

	[Fact]
	public void APausedTrackIsLeftAlone()
	{
		Host.Wait(1.2f);
		AudioSource music = Find<AudioSource>("GUI");
		music.Pause();
		Host.Wait(1);
		Assert.False(music.isPlaying);
		// A paused source is not playing, yet the menu does not treat it as a finished track and
		// start another.
		Assert.False(MenuGUI.randomizing);
	}

	[Fact]
	public void CheckInAndLeaderboardCallHeyzap()
	{
		Assert.Contains("Heyzap checkin", Printed(() => Tap("CheckIn")));
		Assert.Contains("Heyzap leaderboards: YOUR_LEADERBOARD_ID", Printed(() => Tap("Leaderboard")));
	}

	[Fact]
	public void CreditCrawlsScrollAwayToTheMainMenu()
	{
		foreach (string crawl in new[] { "Credits", "Credits V2" })
		{
			Tap("Credits");
			GameObject text = Engine.objects.Find(o => o.name == crawl);
			// Each starts below the view, as a crawl does: Credits at the bottom edge, Credits V2 under it.
			if (crawl == "Credits V2")
				text.transform.position = new Vector3(0, -30, 20);
			text.active = true;
			Engine.objects.Find(o => o.name == "Credits Background").active = true;
			// The crawls scroll on game time, which the menus stop.
			Time.timeScale = 1;
			Host.Wait(1);
			Assert.True(Shows("Producer:"));
			// Another 25 s ends the crawl: it and its background are destroyed, and the main menu
			// returns.
			Host.Wait(25);
			Assert.True(GameObject.Find(crawl) == null);
			Assert.True(GameObject.Find("Credits Background") == null);
			Assert.Equal(GameState.MainMenu, InGameUI.gameState);
		}
	}

	[Fact]
	public void TheScreenStaysAwake()
	{
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void TextScalesWithTheScreenWidth()
	{
		// The font is picked at launch from Screen.width: Text 5 at 1280 pixels, Text 1 at 480.
		// The width is put back before the assert because every test shares it.
		Assert.Equal("Text 5", Find<GUIText>("Score").font.name);
		Screen.width = 480;
		Host.Start(preferences);
		Screen.width = 1280;
		Assert.Equal("Text 1", Find<GUIText>("Score").font.name);
	}
}
