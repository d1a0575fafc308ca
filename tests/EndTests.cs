/*
 * Drives a run into the pause menu and to game over, then checks what game over shows, prints,
 * saves and unlocks, along with the frame counter and camera clipping. StartRun and SkipTutorial
 * reach the running game, Die ends it with one grade and five drugs, and Printed catches what goes
 * to the console.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Pause, game over, the unlocks it brings, and the engine-facing parts of a run.</summary>
public class EndTests : Play
{
	[Fact]
	public void PauseOpensTheMenuWithOptionsResumeAndRestart()
	{
		StartRun();
		SkipTutorial();
		Tap("Pause");
		Assert.Equal(GameState.PauseMenu, InGameUI.gameState);
		Assert.False(Find<AudioSource>("GUI").isPlaying);
		Assert.False(Player.audio.isPlaying);
		float z = Player.transform.position.z;
		Tap("Options");
		Tap("Tilt Controls");
		Tap("Back");
		Assert.Equal(GameState.PauseMenu, InGameUI.gameState);
		// Game time stands still in the pause menu, so a second of frames leaves z unchanged to
		// one decimal.
		Host.Wait(1);
		Assert.Equal(z, Player.transform.position.z, 1);
		Tap("Resume");
		Host.Wait(1);
		Assert.Equal(GameState.Game, InGameUI.gameState);
		Assert.True(Find<AudioSource>("GUI").isPlaying);
		Assert.True(Player.audio.isPlaying);
		Assert.True(Player.transform.position.z > z + 15);
		Tap("Pause");
		Tap("Restart");
		Assert.Equal(GameState.MainMenu, InGameUI.gameState);
		Assert.Equal(0, Player.transform.position.z);
	}

	/// <summary>Runs until all five lives are lost to drugs, after the score is set and one grade taken.</summary>
	static void Die(double score, Transform[] grades)
	{
		StartRun();
		ObstacleSpawn spawn = SkipTutorialWithoutSpawning();
		ScoreUpdate.score = score;
		Meet(grades);
		// Each drug costs one life, so five hits take the starting five lives to none.
		for (int i = 0; i < 5; i++)
			Meet(spawn.obstacle3Array);
		Assert.Equal(GameState.GameOver, InGameUI.gameState);
	}

	[Fact]
	public void GameOverShowsScoreTimesGPAUploadsChecksInAndSavesOnRestart()
	{
		Die(300, ObstacleSpawn.pickupArray);
		string printed = Printed(() => Host.Wait(4.2f));
		// The shown score is finalScore times GPA, truncated: 310 with a GPA of 4 gives 1240.
		// finalScore ends above the 300 that Die sets because the score keeps counting through the
		// meets after it.
		int score = (int)(GPAUpdate.finalScore * InGameUI.GPA);
		Assert.Equal(4, InGameUI.GPA);
		Assert.InRange(GPAUpdate.finalScore, 300, 340);
		Assert.True(Shows("label \"Score = " + score + "\""));
		Assert.True(Shows("NEW HIGHSCORE!!"));
		Assert.Contains("Heyzap score: " + score + " (" + score + " points)", printed);
		Assert.Contains("Heyzap checkin: Just finished a game of DrameTix: Dream in 3D, and my high score is 500.", printed);
		Assert.Contains("OpenURL: http://www.studio-site.example/music.htm", Printed(() => Tap("More Tracks")));
		Assert.Contains("OpenURL: http://www.studio-site.example/book.htm", Printed(() => Tap("Book")));
		Assert.Contains("OpenURL: http://www.studio-site.example", Printed(() => Tap("Website")));
		Assert.Contains("OpenURL: https://vimeo.com/drametix", Printed(() => Tap("Movie")));
		// The stored high score stays at the default 500 until Restart saves the new one, which is
		// why the check-in quotes 500.
		Assert.Equal(500, PlayerPrefs.GetInt("High Score"));
		Tap("Restart");
		Assert.Equal(score, PlayerPrefs.GetInt("High Score"));
		Assert.Equal(GameState.MainMenu, InGameUI.gameState);
		Assert.Equal(5, InGameUI.lives);
	}

	[Fact]
	public void AHighScoreUnlocksTracksUpToItWithAPopup()
	{
		Die(4500, ObstacleSpawn.pickupArrayD);
		Host.Wait(2.2f);
		Assert.True(Shows("Congratulations!"));
		// While the popup is up, Restart can't be tapped; OK has to close it first.
		Assert.False(Host.Tap("Restart"));
		Tap("OK");
		Tap("Restart");
		Host.Wait(1.2f);
		Tap("Start Game");
		Assert.True(Shows("button \"Wassup World\""));
		Assert.True(Shows("button \"Get Like Me\""));
		// Only tracks up to the score open; the next one, at 5000 points, stays locked.
		Assert.Equal("Locked Track------------------5000 Points Needed", PlayerPrefs.GetString("Remember Text"));
		Tap("Lazarus");
		Host.Wait(3);
		Assert.Equal("Lazarus", Find<AudioSource>("GUI").clip.name);
	}

	[Fact]
	public void TheShufflePicksOnlyUnlockedTracks()
	{
		File.WriteAllText(preferences, "Reset\tint\t3\nWassup Text\tstring\tWassup World\n");
		for (int launch = 0; launch < 30; launch++)
		{
			Host.Start(preferences);
			Host.Wait(1.2f);
			// tracks[0..4] is the first four tracks; thirty launches on the same file give the
			// random pick many chances to stray outside them.
			Assert.Contains(Find<AudioSource>("GUI").clip.name, Scene.tracks[0..4]);
		}
	}

	[Fact]
	public void TheFPSCounterShowsTheFrameRate()
	{
		StartRun();
		// Each frame is 0.02 s of real time, so the counter reads 1 / 0.02 = 50.
		Assert.True(Shows("guitext FPS: \"50.00\""));
	}

	[Fact]
	public void TheCameraClipsWhatLiesAboveItsPlane()
	{
		Renderer thing = Find<ObstacleSpawn>("Obstacle Spawn").obstacle1Array[0].renderer;
		thing.gameObject.active = true;
		thing.transform.position = new Vector3(0, 15, 200);
		Assert.True(thing.isVisible);
		thing.transform.position = new Vector3(0, 25, 200);
		Assert.False(thing.isVisible);
		// The clipped projection follows a narrower screen from the next frame on.
		thing.transform.position = new Vector3(150, 4, 200);
		Assert.True(thing.isVisible);
		Screen.width = 480;
		Host.Wait(0.02f);
		bool visible = thing.isVisible;
		// Screen.width is static and shared by every test, so it is put back before the assert,
		// which could throw and leave it narrow.
		Screen.width = 1280;
		Assert.False(visible);
	}
}
