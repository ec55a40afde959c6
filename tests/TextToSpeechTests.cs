/*
 * Checks text-to-speech end to end: a TranslateTts process on a free loopback port serves as the
 * game's HTTP proxy, and the test checks the request it logged and the clip the game reports
 * playing.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;
using static Start;

public class TextToSpeechTests
{
	[Fact]
	public void SpeakSendsTheTypedWordsWithOneSpaceCodeAndPlaysTheClipThatCameBack()
	{
		// Binding to port 0 lets the system pick a free port; the listener is stopped so the
		// service can take it.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		using (var service = Launch("TranslateTts.dll", port.ToString()))
		{
			// Blocks until the service prints its first line, before the game starts.
			service.StandardOutput.ReadLine();
			string output = RunScene("http://127.0.0.1:" + port, "tts", "click 640 25", "type two    words", "click 640 60");
			service.Kill();
			// Killing the service ends its output, so ReadToEnd returns the logged requests.
			string requests = service.StandardOutput.ReadToEnd();

			Assert.Contains("GET http://translate.google.com/translate_tts?tl=en&q=two%20words", requests);
			// The four typed spaces must still appear, and [^$]* spans anything without a dollar
			// sign.
			Match played = Regex.Match(output, "\"two    words\"[^$]*AudioSource plays translate_tts \\(([0-9]+) bytes\\)");
			Assert.True(played.Success && int.Parse(played.Groups[1].Value) > 0, output);
		}
	}
}
