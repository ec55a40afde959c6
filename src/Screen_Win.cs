using UnityEngine;

/// <summary>
/// Derives from GenericScreen to advantage of common functionality
/// </summary>
public class Screen_Win : GenericScreen
{
    /// <summary>
    /// This script is attached to a Author Object in the scene, and expands the genericscreen class to provide a screen with functionality relevent to that screen.
    /// </summary>
    #region Custom Data Variables
    public GUIStyle WinTitleTextStyle;
    public GUIStyle WinInfoTextStyle;
    public GUIStyle WinScoreTextStlye;
    public GUIStyle WinButtonTextStlye;
  
    private int _speechId;
    public Texture2D WinButton;

    public int TitleOffset = 40;
    public int InfoOffset = 260;
    public int ScoreOffset = 340;
    public int Button1Offset = 440;
    public int Button2Offset = 570;

    #endregion

    #region Overrided Base Functions - COULD BE ALTERNATIVELY WRITTEN IN GENERIC SCREEN AND USER AS BASE CLASS - EXPERIMENT
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Start()
    {
        base.Start();

        // This sets the screen identity the guards compare against.
        ThisScreen = GameManager.Screens.Win;
    }

    protected override void Update()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        base.Update();
    }

    protected override void OnCustomInput()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        base.OnCustomInput();
    }

    protected override void OnGUI()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        base.OnGUI();
    }

    protected override void OnCustomGUI()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        Screen_Win_Data data = Loader.ScreenDataText.WinData;

        base.OnCustomGUI();

        Vector2 size = WinTitleTextStyle.CalcSize(new GUIContent(data.Title));
        // CalcSize measures the text so each label is centred on the 1280-wide layout. A 300 px
        // title starts at x = 490.
        GUI.Label(new Rect((1280 - size.x) / 2, TitleOffset, size.x, size.y), data.Title, WinTitleTextStyle);

        size = WinInfoTextStyle.CalcSize(new GUIContent(data.Info));
        GUI.Label(new Rect((1280 - size.x) / 2, InfoOffset, size.x, size.y), data.Info, WinInfoTextStyle);

		// With the default text, a score of 7 from 10 reads "You Scored: 7/ 10".
		string scoreText = data.Score + ": " + Player.Score.ToString() + "/ " + Player.OutOf.ToString() ;

        size = WinScoreTextStlye.CalcSize(new GUIContent(scoreText));
        GUI.Label(new Rect((1280 - size.x) / 2, ScoreOffset, size.x, size.y), scoreText, WinScoreTextStlye);


        #region Main Replay Button

        // Get postition to center
        float centerX = ((1280f - WinButton.width) / 2f);

        GUIContent tryAgainIcon = new GUIContent(data.ReplayButton, "Button 1");
        if (GUI.Button(new Rect(centerX, Button1Offset, WinButton.width, WinButton.height), tryAgainIcon, WinButtonTextStlye))
        {
				print ("Scores Reset");
				// Score, count and the in-play flag are cleared before returning to the menu, so the
				// next round starts at 0/0.
				Player.Score = 0;
				Player.OutOf =0;
				Player.InPlay = false;
                
                
                AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
                GameManager.Instance.CurrentScreen = GameManager.Screens.MainMenu;
        }

        #endregion

        #region Quit Game Button

        // Get postition to center
        centerX = ((1280f - WinButton.width) / 2f);
     
        GUIContent quitIcon = new GUIContent(data.QuitButton, "Button 2");
        if (GUI.Button(new Rect(centerX, Button2Offset, WinButton.width, WinButton.height), quitIcon, WinButtonTextStlye))
        {
            AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
            // Do Exit Actions
            Application.Quit();
        }

        #endregion
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
    {
        base.GameManager_ScreenUpdateEvent(screen);

        // Background3 plays only when this screen becomes current. Any other screen leaves at this
        // point.
        if (CurrentScreen == ThisScreen)
        {
            AudioManager.Instance.SetMusicAudioSource("Background3");
        }
        else
           return;

        if (CurrentScreen == GameManager.Screens.Win && Player.TTS)
        {
            Screen_Win_Data data = Loader.ScreenDataText.WinData;
            string scenarioToSpeak = data.Title + data.Info + data.Score + ": " + Player.Score.ToString() + " out of " + Player.OutOf.ToString();
            print("TTS Windows");
            VoiceSpeaker.Speak(scenarioToSpeak);
        }
    }
    #endregion
}
