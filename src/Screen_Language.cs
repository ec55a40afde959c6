/*
 * Holds the language menu text and draws the language screen: a title, a back button, one flag
 * button per loaded language in a centred row, and a caption below them. Each per-frame override
 * returns early unless data is loaded and this screen is current. Pressing a flag sets
 * Loader.Instance.CurrentLanguage to that flag's index and resets the quiz. Start subscribes an
 * empty handler to Loader.LanguageChangedEvent, and OnDestroy removes it.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[Serializable]
public class Screen_Language_Data
{
	public string LanguageTitleText = "Language Menu";
	public string BackTitleText = "Back";
	public string QuitTitleText = "Quit";
	public string AudioTitleText = "Audio";
	public string LangTitleText = "Play in English";
}

public class Screen_Language : GenericScreen
{
	// Screen Defaults
	public Texture PauseButton;
	public Texture LanguageButton;
	public float PauseButtonWidth = 54f;
	public float PauseButtonHeight = 54f;
	public float LanguageButtonWidth = 64f;
	public float LanguageButtonHeight = 64f;
	public GUIStyle LanguageTextStyle;
	public GUIStyle InfoTextStyle;
	public GUIStyle MenuTextStyle;
	public Texture2D MenuButton;

	public int FlagOffset = 200;
	public int LangOffset = 500;
	
	#region Awake / Start / Update / Events / GUI Main / CustomGUI / OnDestroy
	protected override void Awake()
	{
		base.Awake();
	}
	

	protected override void Start()
	{
		base.Start();
		Loader.LanguageChangedEvent += new Loader.LanguageChangedEventHandler(Loader_LanguageChangedEvent);
		ThisScreen = GameManager.Screens.Language;
	}
	
	
	private void Loader_LanguageChangedEvent(string sLang, int iLang)
	{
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
		
		base.OnCustomGUI();
		
		Screen_Language_Data data = Loader.ScreenDataText.LanguageData;
		
			// Screen Title
		GUI.Label(new Rect(20, 20, 200, 20), data.LanguageTitleText, LanguageTextStyle);

		
	 
		
			// Pause Button
		GUIContent pauseContent = new GUIContent(string.Empty, PauseButton);
		if (GUI.Button(new Rect(1196, 20, PauseButtonWidth, PauseButtonHeight), pauseContent, LanguageTextStyle))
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
		
		
				//Language Flags
	   for (int i=0; i<Loader.Instance.StringLanguage.Count; i++)
		{
			  
			   // Flags is indexed up to the count of StringLanguage, so it needs at least as many
			   // entries as there are language strings.
			   GUIContent content = new GUIContent(string.Empty, Loader.Instance.Flags[i],"Flag " + i);
			 	
		    float flag_width = (Loader.Instance.Flags[i].width);	
			float flag_height = (Loader.Instance.Flags[i].height);	
				
				            //Flag Widths
	       float FW = (Loader.Instance.Flags[i].width) * (Loader.Instance.StringLanguage.Count) + (Loader.Instance.StringLanguage.Count - 1) * 20;
		    // FW first holds the whole row width, counting every flag at flag i's width plus
		    // 20-pixel gaps, and then becomes flag i's left edge. For example, with three 100-wide
		    // flags the row is 340 wide, it starts at x 470, and flag 1 sits at 590.
		    FW = ((1280 - FW) /2 + i * 20 + flag_width * i); 		
			   if (GUI.Button(new Rect(FW, FlagOffset, flag_width, flag_height), content, LanguageTextStyle))
			     {
			 	                // Flag order matches language index, so the i-th flag selects
			 	                // language i. The screen-update call that follows passes MainMenu,
			 	                // and after it the quiz is reset.
			 	                Loader.Instance.CurrentLanguage = i;
			 	   GameManager_ScreenUpdateEvent(GameManager.Screens.MainMenu);
			       QuestionManager.Instance.ResetQuiz();
			     }
		}
		    // The caption is measured so it can be centred horizontally at the LangOffset height.
		    Vector2 fontSizeLang = InfoTextStyle.CalcSize(new GUIContent(data.LangTitleText));
		    GUI.Label(new Rect((1280 - fontSizeLang.x) / 2, LangOffset, fontSizeLang.x, fontSizeLang.y), data.LangTitleText, InfoTextStyle);
		
	}
	
	
	protected override void OnDestroy()
	{
		// A new delegate for the same method and target compares equal to the one added in Start,
		// so this line removes that subscription.
		Loader.LanguageChangedEvent -= new Loader.LanguageChangedEventHandler(Loader_LanguageChangedEvent);
		
		base.OnDestroy();
	}



	protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		base.GameManager_ScreenUpdateEvent(screen);
		
	}
	#endregion
}
