/*
 * Draws the in-game overlay with immediate-mode GUI: score text, a pause button, a speech toggle,
 * a bar, an optional flip button and a level progress marker. Each per-frame override returns
 * early unless data is loaded and this screen is current. The speech toggle flips Player.TTS, and
 * when it turns speech on it reads the visible card side, which it finds by name in the scene. On
 * entry, GameManager_ScreenUpdateEvent starts the music and engine sound, picks a speech language
 * code and speaks the front scenario text if TTS is on.
 */
using UnityEngine;
using System;

public class Screen_GamePlay : GenericScreen
{
	/// <summary>
	/// QuestionTotal divides the bar width below, so it decides how many answered questions fill
	/// the bar.
	/// </summary>
	public static int QuestionTotal = 10;
	public static int WinTotal = 7;

		// Screen Defaults
	public float LifeTextureWidth = 64;
	public float LifeTextureIndent = 145;
	public GUIStyle LivesTextStyle;
	public GUIStyle ScoreTextStyle;
	public GUIStyle HealthTextStyle;
	public GUIStyle MultiTextStyle;
	public GUIStyle LevelUpTextStyle;
	
	public Texture LifeTexture;
	public Texture LevelMarker;
	public Texture LevelProgress;
	public Texture PauseButton;
	public Texture FlipButton;
	public bool FlipEnabled;
	
	public string scenarioToSpeak;
	public string TTSLang;
	public SmartTextMesh tm;
	public Texture HealthBarBack;
	public Texture HealthBarFront;
	public Texture2D ttson;
	public Texture2D ttsoff;
	
	#region Awake / Start / Update / Events / GUI Main / OnDestroy

	private int _speechId;
	

	protected override void Awake()
	{
		base.Awake();
	}
	

	protected override void Start()
	{
		base.Start();
		ThisScreen = GameManager.Screens.GamePlay;
	}
		
		
	protected override void Update()
	{
		if (!DataLoaded || GenericScreen.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		base.Update();
	}
	
	
	protected override void OnCustomInput()
	{
		if (!DataLoaded || GenericScreen.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		base.OnCustomInput();
		
	}
	
	
	protected override void OnGUI()
	{
		if (!DataLoaded || GenericScreen.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		base.OnGUI();
	}
	
	
	protected override void OnCustomGUI()
	{
		if (!DataLoaded || GenericScreen.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		// Variables to hold our Vector2 Width and Height
		Vector2 fontSize;
		
		base.OnCustomGUI();
		
		Screen_GamePlay_Data data = Loader.ScreenDataText.GamePlayData;

		GUI.Label(new Rect(30, 20, 200, 20), data.ScoreText+": " + Player.Score +"/ "+Player.OutOf, ScoreTextStyle);

		GUIContent pauseContent = new GUIContent(string.Empty, PauseButton);
		if (GUI.Button(new Rect(1196, 20, LifeTextureWidth, LifeTextureWidth), pauseContent, LivesTextStyle))
		{
			GameManager.Instance.CurrentScreen = GameManager.Screens.Pause;
		}

		GUIContent ttsContent = new GUIContent(string.Empty, ttson);
				
		ttson = Resources.Load("ttson") as Texture2D;
		ttsoff = Resources.Load("ttsoff") as Texture2D;

		if (Player.TTS)
			if (GUI.Button(new Rect(1100, 20, 64, 54), new GUIContent(ttson)))
			{
				ttsContent = new GUIContent(string.Empty, ttsoff);
				Player.TTS = false;

				GUI.Button(new Rect(1196, 20, LifeTextureWidth, LifeTextureWidth), ttsContent, LivesTextStyle);
				print("1");
				print("TTS Windows");
				VoiceSpeaker.Speak(" ");
			}

		if (!Player.TTS)
			if (GUI.Button(new Rect(1100, 20, 64, 54), new GUIContent(ttsoff)))
			{
				ttsContent = new GUIContent(string.Empty, ttson);
				GUI.Button(new Rect(1196, 20, LifeTextureWidth, LifeTextureWidth), ttsContent, LivesTextStyle);
			
				Player.TTS = true;
				print("2");
				print("TTS Windows");

				// Player.CrossTickOn selects the text of the ScenarioBack object, otherwise
				// ScenarioFront is used. Both objects are looked up by name when the button is
				// clicked, so the scene must contain objects with exactly these names.
				if (Player.CrossTickOn) { 
					SmartTextMesh backMesh = GameObject.Find ("ScenarioBack").GetComponent<SmartTextMesh> ();
					scenarioToSpeak = backMesh.UnwrappedText;
					VoiceSpeaker.Speak(scenarioToSpeak);
				} else {
					SmartTextMesh frontMesh = GameObject.Find ("ScenarioFront").GetComponent<SmartTextMesh> ();
					scenarioToSpeak = frontMesh.UnwrappedText;
					VoiceSpeaker.Speak(scenarioToSpeak);
				}
			}
		
			// Health Bar
		float x = (1280f - HealthBarBack.width) / 2f;
		GUI.DrawTexture(new Rect(x, 25, HealthBarBack.width, HealthBarBack.height), HealthBarBack);

		// Health is clamped at zero here, but the bar's width comes from Player.OutOf, not from
		// Health.
		if (Player.Health < 0)
		{
			Player.Health = 0;
		}
		// The width is (HealthBarFront.width / QuestionTotal) * OutOf, using integer division. For
		// example, a 405-pixel front texture gives 40 pixels per answer, so 10 answers fill 400
		// pixels. The front bar starts 2 pixels right of the back bar and 3 pixels lower.
		GUI.DrawTexture(new Rect(x + 2, 28, (( HealthBarFront.width/ QuestionTotal) * (Player.OutOf)), HealthBarFront.height), HealthBarFront);

	
		// Flip Button: turns the card and opens its question
		if (FlipEnabled && GUI.Button(new Rect((1280f - FlipButton.width) / 2f, 600, FlipButton.width, FlipButton.height), new GUIContent(FlipButton)))
		{
			Player.CardUp = true;
			GameManager.Instance.CurrentScreen = GameManager.Screens.Question;
		}

		// Game Progress Marker
		if (LevelProgress != null && Player.InPlay)
		{
				// Compute the placement
			float markerX = (1280f - LevelProgress.width) / 2f;
			// The progress bar sits 40 pixels above the bottom of a 768-high layout.
			float markerY = 768 - LevelProgress.height - 40;
			
			// The marker moves right in proportion to Distance over LevelLength. For example, an
			// 800-wide bar with LevelLength 100 and Distance 25 places it 200 pixels from the
			// bar's left edge. newMarkerY lifts the marker by a quarter of its own height.
			float newMarkerX = (markerX + (LevelProgress.width / (float)Player.LevelLength) * Player.Distance);
			float newMarkerY = (markerY) - (LevelMarker.height/4f);
			
			GUI.DrawTexture(new Rect(markerX, markerY, LevelProgress.width, LevelProgress.height), LevelProgress);
			GUI.DrawTexture(new Rect(newMarkerX, newMarkerY, LevelMarker.width, LevelMarker.height), LevelMarker);
		}
		
			// Show the Ready Message
		if (GameManager.Instance.ShowGetReady)
		{
			fontSize = LevelUpTextStyle.CalcSize(new GUIContent(data.GetReady));
		}

			// Show the Level Up Message
		if (GameManager.Instance.ShowLevelUp && Player.Level < GameManager.Instance.LivesCount)
		{
			fontSize = LevelUpTextStyle.CalcSize(new GUIContent(data.LevelUp));
		}
	}
	

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}


	protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		base.GameManager_ScreenUpdateEvent(screen);

		if (GameManager.Instance.CurrentScreen == ThisScreen){
			AudioManager.Instance.SetMusicAudioSource("Background2");
			AudioManager.Instance.PlayAudioClip("Engine");
		
		// Language indices 0, 1 and 2 map to speech codes; any other index leaves TTSLang
		// unchanged.
		if (Loader.Instance.CurrentLanguage == 0)
			TTSLang = "en_gb";
		if (Loader.Instance.CurrentLanguage == 1)
			TTSLang = "it";
		if (Loader.Instance.CurrentLanguage == 2 )
			TTSLang = "el";

			// This local tm hides the tm field. The text spoken is the unwrapped text of the scene
			// object named ScenarioFront.
			SmartTextMesh tm = GameObject.Find ("ScenarioFront").GetComponent<SmartTextMesh> ();
			scenarioToSpeak = tm.UnwrappedText;
			if (Player.TTS) {
				print ("TTS Windows");
				VoiceSpeaker.Speak(scenarioToSpeak);
			}

		} else {
			// Any change to another screen, Pause included, stops the engine sound.
			AudioManager.Instance.StopAudioClip("Engine");
		}
	}
	
		#endregion
}
