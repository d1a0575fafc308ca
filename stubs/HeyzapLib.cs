// Stand-in for the Heyzap social SDK, not the SDK: nothing goes over the network; each call prints
// the one line that it would send.
using System;

public static class HeyzapLib
{
	public static void load(string appId)
	{
		Console.WriteLine("Heyzap load: " + appId);
	}

	public static void checkin()
	{
		Console.WriteLine("Heyzap checkin");
	}

	public static void checkin(string message)
	{
		Console.WriteLine("Heyzap checkin: " + message);
	}

	public static void showLeaderboards(string leaderboardId)
	{
		Console.WriteLine("Heyzap leaderboards: " + leaderboardId);
	}

	public static void submitScore(string score, string displayScore, string leaderboardId)
	{
		Console.WriteLine("Heyzap score: " + score + " (" + displayScore + ") to " + leaderboardId);
	}
}
