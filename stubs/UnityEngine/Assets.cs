// Stand-in for the Unity engine: textures, texts and sounds loaded from Resources/ beside the game's
// assembly, audio sources that print what they play, and WWW downloads through HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public enum AudioType
	{
		UNKNOWN,
		MPEG
	}

	public class AudioClip : Object
	{
		internal byte[] bytes;
		internal AudioType type;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("AudioSource plays " + clip.name + " (" + clip.bytes.Length + " bytes" + (loop ? ", looped)" : ")"));
		}

		public void Stop()
		{
			if (!isPlaying)
				return;
			isPlaying = false;
			Console.WriteLine("AudioSource stops " + clip.name);
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// Resources/path.* beside the game's assembly: PNG, XML or TXT, WAV or MP3; null where there is none.
		/// </summary>
		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset))
				return asset;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			switch (file == null ? "" : Path.GetExtension(file).ToLowerInvariant())
			{
				case ".png":
					byte[] png = File.ReadAllBytes(file);
					// Unlike Unity, this stub loads no pixels. It only reads the width and height
					// from the PNG header, which are the big-endian values at bytes 16 and 20.
					asset = new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
					break;
				case ".xml":
				case ".txt":
					asset = new TextAsset { text = File.ReadAllText(file) };
					break;
				case ".wav":
				case ".mp3":
					asset = new AudioClip { bytes = File.ReadAllBytes(file) };
					break;
			}
			if (asset != null)
				asset.name = Path.GetFileName(path);
			return loaded[path] = asset;
		}

		static int BigEndian(byte[] bytes, int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	public class WWW : IDisposable
	{
		static HttpClient client = new HttpClient();
		string url;
		Task<byte[]> download;

		public WWW(string url)
		{
			this.url = url;
			download = client.GetByteArrayAsync(url);
		}

		public bool isDone
		{
			get { return download.IsCompleted; }
		}

		public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
		{
			if (download.IsFaulted)
				Console.WriteLine("WWW could not fetch " + url + ": " + download.Exception.InnerException.Message);
			byte[] bytes = download.IsCompletedSuccessfully ? download.Result : new byte[0];
			return new AudioClip { name = new Uri(url).Segments.Last(), bytes = bytes, type = audioType };
		}

		public void Dispose()
		{
			download = null;
		}
	}
}
