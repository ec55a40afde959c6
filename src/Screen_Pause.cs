using UnityEngine;

/// <summary>
/// Derives from GenericScreen to advantage of common functionality
/// </summary>
public class Screen_Pause : GenericScreen 
{
    /// <summary>
    /// This script is attached to a Author Object in the scene, and expands the genericscreen class to provide a screen with functionality relevent to that screen.
    /// </summary>
    #region Custom Data Variables

    private int _speechId;

    public float somefloat;
	public Texture PauseButton;
	public GUIStyle PauseTextStyle;
	public GUIStyle MenuTextStyle;
	
	public Texture2D MenuButton;

    public GUIStyle VersionStyle; 
	
	public float PauseButtonWidth = 54;
	public float PauseButtonHeight = 54;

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
        ThisScreen = GameManager.Screens.Pause;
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

        base.OnCustomGUI();

        // Quickly define the data for Clarity
        Screen_Pause_Data data = Loader.ScreenDataText.PauseData;

        GUI.Label(new Rect(20,20,200,20), data.PauseTitleText, PauseTextStyle);
		
		GUIContent pauseIcon = new GUIContent(string.Empty, PauseButton);
		// Here the pause icon returns to play. On the Options screen the same position opens Pause
		// instead.
		if (GUI.Button(new Rect(1196, 20, PauseButtonWidth, PauseButtonHeight) , pauseIcon, PauseTextStyle))
		{
            GameManager.Instance.CurrentScreen = GameManager.Screens.GamePlay ;
		}

		// MenuButton supplies the background of the shared style and the size of every menu
		// button, so it must be assigned before the first draw.
		MenuTextStyle.normal.background = MenuButton;
		// Get postition to center
		float centerX = (( 1280f - MenuButton.width ) / 2f);

		// The second argument is the tooltip text. The "Button n" labels do not follow the order
		// on screen.
		GUIContent audioIcon = new GUIContent( data.AudioTitleText, "Button 1");
		if (GUI.Button(new Rect(centerX, 240, MenuButton.width, MenuButton.height), audioIcon, MenuTextStyle))
		{
			// Each menu button plays the press sound before it switches screen.
			AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
            GameManager.Instance.CurrentScreen = GameManager.Screens.Options ;
		}

        // Get postition to center
        centerX = ((1280f - MenuButton.width) / 2f);

		GUIContent langIcon = new GUIContent(data.LangTitleText, "Button 2");
		if (GUI.Button(new Rect(centerX, 360, MenuButton.width, MenuButton.height), langIcon, MenuTextStyle))
		{
			AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
            GameManager.Instance.CurrentScreen = GameManager.Screens.Language ;
		}

        GUIContent aboutIcon = new GUIContent(data.DetailsTitleText, "Button 4");
        if (GUI.Button(new Rect(centerX, 480, MenuButton.width, MenuButton.height), aboutIcon, MenuTextStyle))
        {
            AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");

            
                GameManager.Instance.CurrentScreen = GameManager.Screens.Details;
            
            
        }


		GUIContent quitIcon = new GUIContent(data.QuitTitleText, "Button 3");
		if (GUI.Button(new Rect(centerX,600, MenuButton.width, MenuButton.height), quitIcon, MenuTextStyle))
		{
			AudioManager.Instance.SetInterfaceAudioSource("ButtonPressed");
			// Do Exit Actions
			Application.Quit();
		}

		GUI.Label(new Rect(10, 750, 0, 0),"Version: " + CurrentBundleVersion.version,VersionStyle);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
    {
        base.GameManager_ScreenUpdateEvent(screen);

        // Pause uses the same Background1 track as the main menu.
        if (GameManager.Instance.CurrentScreen == ThisScreen)
        {
            AudioManager.Instance.SetMusicAudioSource("Background1");
        }
    }
    #endregion
}
