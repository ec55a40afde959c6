using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the README's start as a user does: commands on standard input, the printed listing back.
/// </summary>
static class Start
{
	public const string Play = "click 150 550", About = "click 300 550", Language = "click 450 550", ReadAloud = "click 1130 40", Back = "click 1220 40";
	public const string Flip = "click 640 630", Feedback = "click 640 400", Audio = "click 640 290", PauseLanguage = "click 640 410", PauseAbout = "click 640 530", Quit = "click 640 650", TryAgain = "click 640 490";

	public static Process Launch(string program, string arguments, string proxy = null)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program) + " " + arguments) { RedirectStandardInput = true, RedirectStandardOutput = true };
		if (proxy != null)
			start.Environment["http_proxy"] = proxy;
		return Process.Start(start);
	}

	public static string Run(params string[] commands)
	{
		return RunScene(null, "", commands);
	}

	public static string RunScene(string proxy, string scene, params string[] commands)
	{
		using (Process game = Launch("Example.dll", scene, proxy))
		{
			game.StandardInput.Write(string.Join("\n", commands) + "\n");
			game.StandardInput.Close();
			string output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			return output;
		}
	}

	/// <summary>
	/// Play, then the round's ten questions: the first rightAnswers answered right, the rest wrong.
	/// </summary>
	public static string[] Round(int rightAnswers)
	{
		int[] right = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources/Questions/English.xml")).Descendants("Answer").Select(a => (int)a).ToArray();
		return new[] { Play }.Concat(right.SelectMany((answer, i) => new[] { Flip, "click 640 " + (425 + 130 * (i < rightAnswers ? answer : (answer + 1) % 3)), i < 9 ? Feedback : "" })).ToArray();
	}

	/// <summary>
	/// Each part is found in the output after the one before it.
	/// </summary>
	public static void InOrder(string output, params string[] parts)
	{
		int at = 0;
		foreach (string part in parts)
		{
			int found = output.IndexOf(part, at, StringComparison.Ordinal);
			Assert.True(found >= 0, "not found after position " + at + ": " + part + "\n" + output);
			at = found + part.Length;
		}
	}
}
