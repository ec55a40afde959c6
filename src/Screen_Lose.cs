/*
 * Holds the lose screen's text and draws that screen: centred title, info and score lines,
 * followed by replay and quit buttons. Each per-frame override returns early unless data is loaded
 * and this screen is current. Replay clears the player's tallies and goes to the main menu, and
 * Quit ends the application. When the screen becomes current, GameManager_ScreenUpdateEvent
 * switches the music and, with TTS on, reads the result aloud.
 */
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Text for the lose screen, with English defaults; Score is a prefix that the numbers are appended
/// to.
/// </summary>
public class Screen_Lose_Data
{
	public string Title = "You Lose!";
	public string Info = "Better Luck Next Time";
	public string Score = "You Scored";
	public string ReplayButton = "Try Again?";
	public string QuitButton = "Quit Game";
}

public class Screen_Lose : GenericScreen
{
	// Screen Defaults
	public GUIStyle LoseTitleTextStyle;
	public GUIStyle LoseInfoTextStyle;
	public GUIStyle LoseScoreTextStlye;
	public string score;

	public int TitleOffset = 40;
	public int InfoOffset = 260;
	public int ScoreOffset = 340;
	public int Button1Offset = 440;
	public int Button2Offset = 570;
	public GUIStyle LoseButtonTextStlye;
	public Texture2D LoseButton;

	#region Awake / Start / Update / Events / GUI Main / OnDestroy
	private int _speechId;
	

	protected override void Awake()
	{
		base.Awake();
	}
	

	protected override void Start()
	{
		base.Start();
		ThisScreen = GameManager.Screens.Lose;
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
		
		Screen_Lose_Data data = Loader.ScreenDataText.LoseData;
		
		base.OnCustomGUI();
		
		// Each line is centred by measuring its text. For example, a title 400 pixels wide sits at
		// x = (1280 - 400) / 2 = 440, at the height given by its offset field.
		Vector2 titleSize = LoseTitleTextStyle.CalcSize(new GUIContent(data.Title));
		GUI.Label(new Rect((1280 - titleSize.x) / 2, TitleOffset, titleSize.x, titleSize.y), data.Title, LoseTitleTextStyle);
		
		Vector2 infoSize = LoseInfoTextStyle.CalcSize(new GUIContent(data.Info));
		GUI.Label(new Rect((1280 - infoSize.x) / 2, InfoOffset, infoSize.x, infoSize.y), data.Info, LoseInfoTextStyle);
		
		// The score line is kept in the public score field as well as being drawn; with the
		// default prefix it reads, for example, "You Scored: 6/ 10".
		score = data.Score + ": " + Player.Score.ToString() +"/ "+Player.OutOf.ToString();
		Vector2 scoreSize = LoseScoreTextStlye.CalcSize(new GUIContent(score));
		GUI.Label(new Rect((1280 - scoreSize.x) / 2, ScoreOffset, scoreSize.x, scoreSize.y), score, LoseScoreTextStlye);
		
						//x placement
		float buttonX = (1280f - LoseButton.width) / 2f;	
		
				//Replay Button
		GUIContent replayContent = new GUIContent(data.ReplayButton, "Button 1");
		// Both buttons use LoseButton's size and the same centred x, and are stacked at
		// Button1Offset and Button2Offset.
		if (GUI.Button(new Rect(buttonX, Button1Offset, LoseButton.width, LoseButton.height), replayContent, LoseButtonTextStlye))
		{
			print ("Scores Reset");
			// Replay clears the score, answered count and in-play flag before returning to the main
			// menu.
			Player.Score = 0;
			Player.OutOf = 0;
			Player.InPlay = false;
			
			AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
			GameManager.Instance.CurrentScreen = GameManager.Screens.MainMenu;
		}

				GUIContent quitContent = new GUIContent(data.QuitButton, "Button 2");
		if (GUI.Button(new Rect(buttonX, Button2Offset, LoseButton.width, LoseButton.height), quitContent, LoseButtonTextStlye))
		{

			AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
			Application.Quit();
		}
	}
	

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}



	protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		base.GameManager_ScreenUpdateEvent(screen);
		// The base handling runs on every screen change; the music and speech below run only when
		// Lose becomes current.
		if (GenericScreen.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		AudioManager.Instance.SetMusicAudioSource("Background3");
		
		if (GenericScreen.CurrentScreen == GameManager.Screens.Lose && Player.TTS)
		{
			Screen_Lose_Data data = Loader.ScreenDataText.LoseData;
			
			// The spoken text uses "out of" where the label shows "/", so it ends, for example,
			// "You Scored: 6 out of 10". Title, Info and the score text are joined without spaces.
			string thingToSay = data.Title + data.Info + data.Score + ": " + Player.Score.ToString() + " out of " + Player.OutOf.ToString();

			print("TTS Windows");
			VoiceSpeaker.Speak(thingToSay);
		}
	}
	
		#endregion
}
