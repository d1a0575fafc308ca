using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the example's scene on a preferences file of its own and plays it through
/// the host's taps, holds, tilt and waiting.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly string preferences = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	protected Play()
	{
		Host.Start(preferences);
	}

	public void Dispose()
	{
		File.Delete(preferences);
	}

	protected static void Tap(string text)
	{
		Assert.True(Host.Tap(text), "nothing to tap: " + text);
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static GameObject Player
	{
		get { return GameObject.Find("Player"); }
	}

	protected static bool Shows(string text)
	{
		return Host.Show().Contains(text);
	}

	/// <summary>Starts a run on the first track and waits out the fade.</summary>
	protected static void StartRun()
	{
		Tap("Start Game");
		Tap("Beat the Beat Up Instrumental");
		Host.Wait(1.2f);
	}

	/// <summary>Runs to the first tutorial card and skips the tutorial.</summary>
	protected static void SkipTutorial()
	{
		Host.Wait(2.5f);
		Tap("Skip");
	}

	/// <summary>The same with the spawner switched off first, so only what the test places comes.</summary>
	protected static ObstacleSpawn SkipTutorialWithoutSpawning()
	{
		ObstacleSpawn spawn = Find<ObstacleSpawn>("Obstacle Spawn");
		spawn.enabled = false;
		SkipTutorial();
		return spawn;
	}

	/// <summary>Puts an object of the spawner's pool just ahead of the player, in its path.</summary>
	protected static GameObject Meet(Transform[] pool)
	{
		GameObject thing = Array.Find(pool, t => !t.gameObject.active).gameObject;
		thing.active = true;
		thing.transform.position = Player.transform.position + new Vector3(0, 0, 2);
		Host.Wait(0.2f);
		return thing;
	}

	/// <summary>What the stand-ins print while the action runs.</summary>
	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
