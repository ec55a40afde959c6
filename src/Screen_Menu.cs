using UnityEngine;

/// <summary>
/// Derives from GenericScreen to advantage of common functionality
/// </summary>
public class Screen_Menu : GenericScreen
{
    /// <summary>
    /// This script is attached to a Author Object in the scene, and expands the genericscreen class to provide a screen with functionality relevent to that screen.
    /// </summary>
    #region Custom Data Variables
    private int _speechId;
    /// <summary>
    /// The screen identity is set in Start after base.Start, so the guards below compare against
    /// MainMenu only from then on.
    /// </summary>
    public GUIStyle TitleStyle;
    public GUIStyle InstructionsStyle;
    public GUIStyle VersionStyle;
    public Texture2D PlayButton;
    public Texture2D LangButton;
    public Texture2D AboutButton;
    public GUIStyle LivesTextStyle;
    public string scenarioToSpeak;
    public string TTSLang;
    public SmartTextMesh tm;
    public Texture2D ttson;
    public Texture2D ttsoff;
    public float LifeTextureWidth = 64f;
    public float LifeTextureIndent = 145f;
    #endregion
    #region Overrided Base Functions - COULD BE ALTERNATIVELY WRITTEN IN GENERIC SCREEN AND USER AS BASE CLASS - EXPERIMENT
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Start()
    {
        base.Start();

        ThisScreen = GameManager.Screens.MainMenu;

        // Opening the menu takes the player out of play. The Play button is the only place here
        // that sets it back to true.
        Player.InPlay = false;
    }

    protected override void Update()
    {
        // Every entry point repeats this guard, so nothing runs before the texts are loaded and
        // nothing runs while another screen is current.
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

        // Quickly define the data for Clarity
        Screen_MainMenu_Data  data = Loader.ScreenDataText.MainMenuData;

        base.OnCustomGUI();
        
        GUI.Label(new Rect(30, 20, 0, 0), data.Title, TitleStyle);
        GUI.Label(new Rect(30, 170, 0, 0), data.Instructions, InstructionsStyle);

		GUI.Label(new Rect(40, 710, 0, 0), "Version: " + CurrentBundleVersion.version,VersionStyle);

        // Textures are loaded from Resources by name on every GUI pass. A name with no matching
        // asset under a Resources folder gives a null texture.
        AboutButton = (Texture2D)Resources.Load("CR_cards");
        if (GUI.Button(new Rect(250, 500, 128, 128), new GUIContent(AboutButton)))
        {
            GameManager.Instance.CurrentScreen = GameManager.Screens.Details ;
        }



        GUIContent ttsContent = new GUIContent(string.Empty, ttson);

        ttson = (Texture2D)Resources.Load("ttson");
        ttsoff = (Texture2D)Resources.Load("ttsoff");

        // This is not an else. Once this branch turns TTS off, the branch below draws the off
        // button in the same pass.
        if (Player.TTS)
        {

            if (GUI.Button(new Rect(1100, 20, 64, 54), new GUIContent(ttson)))
            {
                ttsContent = new GUIContent(string.Empty, ttsoff);

				Player.TTS = false;

				GUI.Button(new Rect(1100 + 96, 20, LifeTextureWidth , LifeTextureWidth), ttsContent, LivesTextStyle);

                print("1");
                
                print("TTS Windows");
                VoiceSpeaker.Speak(" ");
            }
        }

        if (!Player.TTS)
        {
            if (GUI.Button(new Rect(1100, 20, 64, 54), new GUIContent(ttsoff)))
            {
              
                Screen_MainMenu_Data mmd = Loader.ScreenDataText.MainMenuData;
                // Title and instructions are joined with no separator, so "Quiz" and "Pick a card"
                // become "QuizPick a card".
                string toSay = mmd.Title + mmd.Instructions ;


                print("TTS Windows");
                VoiceSpeaker.Speak(toSay);

                ttsContent = new GUIContent(string.Empty, ttson);

                GUI.Button(new Rect(1100 + 96, 20, LifeTextureWidth, LifeTextureWidth), ttsContent, LivesTextStyle);
				Player.TTS = true;


                print("2");
            }
        }
		LangButton = (Texture2D)Resources.Load ("flagsb");
		if (GUI.Button(new Rect(400, 500, 128, 128), new GUIContent(LangButton)))
		{
            GameManager.Instance.CurrentScreen = GameManager.Screens.Language ;
		}

        // ORGINAL PLAY BUTTON
        PlayButton = (Texture2D)Resources.Load("PlayButton");
        if (GUI.Button(new Rect(100, 500, 128, 128), new GUIContent(PlayButton)))
        {
          

            // Starting play also clears CardUp, so a round begins with no card turned.
            GameManager.Instance.CurrentScreen = GameManager.Screens.GamePlay ;
            Player.InPlay = true;
            Player.CardUp = false;                      
        }

       
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
    {
        base.GameManager_ScreenUpdateEvent(screen);

        // The music switches to Background1 each time the menu becomes the current screen.
        if (GameManager.Instance.CurrentScreen == ThisScreen)
        {
            AudioManager.Instance.SetMusicAudioSource("Background1");
        }



        // On entering the menu with speech on, it reads the same title and instructions text that
        // the speech button reads.
        if (GameManager.Instance.CurrentScreen == ThisScreen && Player.TTS)
        {
            Screen_MainMenu_Data mmd = Loader.ScreenDataText.MainMenuData;
            string toSay = mmd.Title + mmd.Instructions ;


            print("TTS Windows")	;
            VoiceSpeaker.Speak(toSay);
        }
    }
    #endregion
}
