/*
 * Draws the details screen with Unity's immediate-mode GUI: a title, two text blocks, a website
 * line, the bundle version and two image buttons, with the text read from
 * Loader.ScreenDataText.DetailsData. Every per-frame override returns early unless data is loaded
 * and this screen is current, and only then hands off to GenericScreen. When the screen becomes
 * current, GameManager_ScreenUpdateEvent switches the music and, if Player.TTS is on, reads the
 * text aloud.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class Screen_Details : GenericScreen
{
		// Screen Defaults
	public GUIStyle TitleStyle;
	public GUIStyle InfoStyle;
	public GUIStyle DetailedInfoStyle;
	public GUIStyle VersionStyle;
	public GUIStyle WebsiteStyle;
	public Texture LLPFlag;
	public Texture CRLogo;
	public Texture PauseButton;
	public GUIStyle LanguageTextStyle;
	public float PauseButtonWidth = 54f;
	public float PauseButtonHeight = 54f;
		
		#region Awake / Start / Update / Events / GUI Main / OnDestroy
	private int _speechId;
	

	protected override void Awake()
	{
		base.Awake();
	}
	

	protected override void Start()
	{
		base.Start();
		ThisScreen = GameManager.Screens.Details;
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
		
		// The text is read again on every GUI pass, so the labels always show whatever DetailsData
		// holds at that moment.
		Screen_Details_Data data = Loader.ScreenDataText.DetailsData;
		
		base.OnCustomGUI();
		
			// Pause Button
			GUIContent pauseContent = new GUIContent(string.Empty, PauseButton);
			// The pause button goes to Pause while a game is in play and to MainMenu otherwise, so
			// this screen can be opened from either place.
			if (GUI.Button(new Rect(1196, 20, PauseButtonWidth, PauseButtonHeight), pauseContent, InfoStyle))
			{
				// Go Back Screen
				if (Player.InPlay)
				{
					GameManager.Instance.CurrentScreen = GameManager.Screens.Pause;
				}
				else
				{
					GameManager.Instance.CurrentScreen = GameManager.Screens.MainMenu;
				}
			}
		
		
			// Screen Title
		GUI.Label(new Rect(20, 10, 0, 0), data.Title, TitleStyle);
		
			// Information
		GUI.Label(new Rect(20, 210, 0, 0), data.Info, InfoStyle);

			//Detailed Information
		GUI.Label(new Rect(20, 350, 0, 0), data.DetailedInfo, DetailedInfoStyle);
		
			//Website
		GUI.Label(new Rect(20, 650, 0, 0), data.Website, WebsiteStyle);
		
			//Version
		GUI.Label(new Rect(40, 710, 0, 0), "Version: "+CurrentBundleVersion.version, VersionStyle);

			//LLP Image
		GUIContent contentLLP = new GUIContent(string.Empty, LLPFlag);
		// The two logo buttons show only their images; their click results are not checked, so
		// pressing them does nothing.
		GUI.Button(new Rect(930, 20, 300, 150), contentLLP, InfoStyle);

				//CR Logo
		GUIContent contentCR = new GUIContent(string.Empty, CRLogo);
		GUI.Button(new Rect(940, 120, 600, 75), contentCR, InfoStyle);
	}
	

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}



	protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		base.GameManager_ScreenUpdateEvent(screen);
		

		if (GameManager.Instance.CurrentScreen == ThisScreen)
			AudioManager.Instance.SetMusicAudioSource("Background1");
		
		if (GameManager.Instance.CurrentScreen == ThisScreen && Player.TTS){
			Screen_Details_Data data = Loader.ScreenDataText.DetailsData;
			// Title, Info and DetailedInfo are joined with no separator between them, so they are
			// spoken as one continuous string.
			string thingToSay = data.Title + data.Info + data.DetailedInfo;
			print("TTS Windows");
			VoiceSpeaker.Speak(thingToSay);
		}
	}
	
		#endregion
}
