using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>
/// Does what the scene held in Unity: creates the game's objects and gives the screens their textures
/// and inspector values.
/// </summary>
public static class Scene
{
	public static void Build()
	{
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<GameManager>();
		managers.AddComponent<Loader>();
		managers.AddComponent<AudioManager>();
		managers.AddComponent<QuestionManager>();
		new GameObject("ScenarioFront").AddComponent<SmartTextMesh>();
		new GameObject("ScenarioBack").AddComponent<SmartTextMesh>();

		Texture2D pauseButton = Blank("PauseButton", 54, 54);
		Texture2D menuButton = Blank("MenuButton", 300, 100);
		Texture2D questionFrame = Blank("QuestionFrame", 900, 200);
		Texture2D answerFrame = Blank("AnswerFrame", 900, 110);

		Add<Screen_Loading>("Loading");
		Add<Screen_Menu>("MainMenu");
		Screen_Details details = Add<Screen_Details>("Details");
		details.PauseButton = pauseButton;
		details.LLPFlag = Blank("LLPFlag", 300, 150);
		details.CRLogo = Blank("CRLogo", 600, 75);
		Screen_Language language = Add<Screen_Language>("Language");
		language.PauseButton = pauseButton;
		language.MenuButton = menuButton;
		Screen_GamePlay gamePlay = Add<Screen_GamePlay>("GamePlay");
		gamePlay.PauseButton = pauseButton;
		gamePlay.HealthBarBack = Blank("HealthBarBack", 504, 30);
		gamePlay.HealthBarFront = Blank("HealthBarFront", 500, 24);
		gamePlay.LevelProgress = Blank("LevelProgress", 600, 20);
		gamePlay.LevelMarker = Blank("LevelMarker", 32, 32);
		gamePlay.FlipButton = Blank("FlipButton", 64, 64);
		gamePlay.FlipEnabled = true;
		Screen_Question question = Add<Screen_Question>("Question");
		question.PauseButton = pauseButton;
		question.QuestionFrame = questionFrame;
		question.AnswerFrame = answerFrame;
		Screen_Feedback feedback = Add<Screen_Feedback>("Feedback");
		feedback.PauseButton = pauseButton;
		feedback.QuestionFrame = questionFrame;
		feedback.AnswerFrame = answerFrame;
		Screen_Pause pause = Add<Screen_Pause>("Pause");
		pause.PauseButton = pauseButton;
		pause.MenuButton = menuButton;
		Add<Screen_Options>("Options").PauseButton = pauseButton;
		Add<Screen_Win>("Win").WinButton = Blank("WinButton", 400, 100);
		Add<Screen_Lose>("Lose").LoseButton = Blank("LoseButton", 400, 100);
		Add<Screen_Instructions>("Instructions");
	}

	/// <summary>
	/// The scene that holds the text-to-speech component.
	/// </summary>
	public static void BuildTts()
	{
		GameObject speaker = new GameObject("GoogleTextToSpeech");
		speaker.AddComponent<AudioSource>();
		speaker.AddComponent<GoogleTextToSpeech>();
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static Texture2D Blank(string name, int width, int height)
	{
		Texture2D texture = new Texture2D(width, height);
		texture.name = name;
		return texture;
	}

	/// <summary>
	/// Runs frames until the screen has settled and no download is under way, five seconds at most.
	/// </summary>
	public static void Settle()
	{
		Stopwatch watch = Stopwatch.StartNew();
		for (int still = 0; still < 2 && !Engine.QuitRequested && watch.ElapsedMilliseconds < 5000; )
		{
			still = Engine.Frame() || Engine.Downloading ? 0 : still + 1;
			if (Engine.Downloading)
				Thread.Sleep(10);
		}
	}

	/// <summary>
	/// Carries out one command (click X Y, type TEXT, quit); false once the run has ended.
	/// </summary>
	public static bool Command(string line)
	{
		string[] words = line.Split(' ', 2);
		string[] point = words.Length > 1 ? words[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
		float x, y;
		if (words[0] == "quit")
			return false;
		if (words[0] == "type" && words.Length > 1)
			Engine.Type(words[1]);
		else if (words[0] == "click" && point.Length == 2 && float.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			Engine.Click(x, y);
		else
			Console.WriteLine("Commands: click X Y, type TEXT, quit");
		Settle();
		return !Engine.QuitRequested;
	}
}

public static class Program
{
	/// <summary>
	/// Runs the game, or with the argument tts the text-to-speech scene, on commands from standard input.
	/// </summary>
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "tts")
			Scene.BuildTts();
		else
			Scene.Build();
		Scene.Settle();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && Scene.Command(line))
		{
		}
	}
}
