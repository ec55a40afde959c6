// Replacement for the translate_tts web service: listens on 127.0.0.1 at the port it is given and
// answers GET /translate_tts?tl=...&q=... (also in the absolute form sent to a proxy) with audio/mpeg
// that espeak-ng and lame make from q in language tl; 400 when q is missing or empty.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

public static class TranslateTts
{
	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine("translate_tts listening on 127.0.0.1:" + args[0]);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Task.Run(() => Answer(client));
		}
	}

	static void Answer(TcpClient client)
	{
		using (client)
		{
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = reader.ReadLine().Split(' ');
			while (reader.ReadLine() != "")
			{
			}
			Console.WriteLine(request[0] + " " + request[1]);
			Uri target = new Uri(new Uri("http://127.0.0.1/"), request[1]);
			var query = HttpUtility.ParseQueryString(target.Query);
			string status = "200 OK";
			byte[] body = new byte[0];
			if (target.AbsolutePath != "/translate_tts")
				status = "404 Not Found";
			else if (string.IsNullOrEmpty(query["q"]))
				status = "400 Bad Request";
			else
				body = Speech(query["tl"] ?? "en", query["q"]);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: audio/mpeg\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(body, 0, body.Length);
		}
	}

	/// <summary>
	/// The text spoken by espeak-ng, encoded to MPEG by lame.
	/// </summary>
	static byte[] Speech(string language, string text)
	{
		ProcessStartInfo start = new ProcessStartInfo("/bin/sh") { RedirectStandardOutput = true };
		foreach (string argument in new[] { "-c", "espeak-ng -v \"$0\" --stdout -- \"$1\" | lame --quiet - -", language, text })
			start.ArgumentList.Add(argument);
		using (Process process = Process.Start(start))
		{
			MemoryStream mpeg = new MemoryStream();
			process.StandardOutput.BaseStream.CopyTo(mpeg);
			process.WaitForExit();
			return mpeg.ToArray();
		}
	}
}
