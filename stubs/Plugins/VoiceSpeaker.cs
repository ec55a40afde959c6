// Replacement for the VoiceSpeaker plug-in (Windows speech): speaks through espeak-ng into a WAV file,
// as there is no sound device here, and prints what it says.
using System;
using System.Diagnostics;
using System.IO;

public static class VoiceSpeaker
{
	static string[] voices = { "en-gb", "en-us", "it", "el" };
	static Process speech;

	public static int voice_nb;
	public static int voice_nb_max = voices.Length;

	/// <summary>
	/// Replaces the speech under way; " " stops reading.
	/// </summary>
	public static void Speak(string text)
	{
		if (speech != null)
			speech.Kill();
		string voice = voices[voice_nb];
		Console.WriteLine("VoiceSpeaker (" + voice + "): \"" + text.Replace("\n", " ") + "\"");
		ProcessStartInfo start = new ProcessStartInfo("espeak-ng");
		foreach (string argument in new[] { "-v", voice, "-w", Path.Combine(Path.GetTempPath(), "VoiceSpeaker.wav"), "--", text })
			start.ArgumentList.Add(argument);
		speech = Process.Start(start);
	}
}
