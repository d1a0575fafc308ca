using System;
using System.Globalization;

/// <summary>
/// Starts the game and reads the player's commands from standard input until it ends:
/// tap &lt;text&gt;, hold &lt;name&gt; &lt;seconds&gt;, drag &lt;dy&gt;, tilt &lt;x&gt;, wait &lt;seconds&gt;, screen.
/// The preferences file is the first argument, else prefs.txt here.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? args[0] : "prefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "tap":
					if (!Host.Tap(rest))
						Console.WriteLine("nothing to tap: " + rest);
					break;
				case "hold":
					int space = rest.LastIndexOf(' ');
					if (space < 0 || !Host.Hold(rest.Substring(0, space), Number(rest.Substring(space + 1))))
						Console.WriteLine("nothing to hold: " + rest);
					break;
				case "drag":
					Host.Drag(Number(rest));
					break;
				case "tilt":
					Host.Tilt(Number(rest));
					break;
				case "wait":
					Host.Wait(Number(rest));
					break;
				case "screen":
					Console.Write(Host.Show());
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: tap <text>, hold <name> <seconds>, drag <dy>, tilt <x>, wait <seconds>, screen");
					break;
			}
		}
	}

	static float Number(string text)
	{
		float number;
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
	}
}
