using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs Play.exe as the README starts it, in a fresh folder, and reads what it prints.
	/// </summary>
	static class Game
	{
		/// <summary>Prefs of a player who has done the tutorial.</summary>
		public const string Rider = "SaveTutorialGamePlay=0";

		/// <summary>From scene 0 to level 1 (build index 3), started.</summary>
		public const string Level1 = "frames 1\nload 3\nframes 2\n";

		public const string Bike = "\"2D motorcycle_new1\"";

		/// <summary>Level 1's bike moved through its coins from the given one to the sixth, a frame each.</summary>
		public static string Coins(int first = 1)
		{
			string route = "";
			for (int coin = first; coin <= 6; coin++) route += "move " + Bike + " " + 10 * coin + " 0 0\nframes 1\n";
			return route;
		}

		/// <summary>Level 1's bike moved over the finish.</summary>
		public const string Finish = "move " + Bike + " 70 0 0\nframes 1\n";

		/// <summary>The text of the first label in a show.</summary>
		public static string Label(string show)
		{
			return Regex.Match(show, "UILabel text \"([^\"]*)\"").Groups[1].Value;
		}

		public static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// The output of Play run on the commands, with PlayerPrefs.txt holding prefs (key=value,
		/// space-separated); keep filters the lines kept.
		/// </summary>
		public static string Run(string commands, string prefs = null, string folder = null, Func<string, bool> keep = null)
		{
			folder = folder ?? NewFolder();
			if (prefs != null) File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), prefs.Replace(' ', '\n'));
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Play.exe") + "\"");
			start.WorkingDirectory = folder;
			start.UseShellExecute = false;
			start.RedirectStandardInput = start.RedirectStandardOutput = true;
			StringBuilder output = new StringBuilder();
			using (Process play = Process.Start(start))
			{
				play.OutputDataReceived += (sender, e) => { if (e.Data != null && (keep == null || keep(e.Data))) lock (output) output.AppendLine(e.Data); };
				play.BeginOutputReadLine();
				play.StandardInput.Write(commands);
				play.StandardInput.Close();
				play.WaitForExit();
			}
			Assert.DoesNotContain("error:", output.ToString());
			return output.ToString();
		}

		/// <summary>
		/// What each show printed, in order: [0] is the output before the first show.
		/// </summary>
		public static string[] Shows(string output)
		{
			return Regex.Split(output, "^(?=level -?\\d+ )", RegexOptions.Multiline);
		}

		/// <summary>
		/// The first number that the pattern's group 1 captures.
		/// </summary>
		public static float Number(string text, string pattern)
		{
			Match m = Regex.Match(text, pattern);
			Assert.True(m.Success, "no " + pattern + " in:\n" + text);
			return float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
		}

		public static int Count(string text, string part)
		{
			return Regex.Matches(text, Regex.Escape(part)).Count;
		}
	}
}
