using UnityEngine;

/// <summary>
/// Derives from GenericScreen to advantage of common functionality
/// </summary>
public class Screen_Options : GenericScreen 
{
    #region Custom Data Variables
	public Texture PauseButton;
	public GUIStyle AudioTextStyle;
	public GUIStyle MicroTextStyle;
	
	/// <summary>
	/// Slider positions and applied volumes are kept apart so a setter runs only when a value
	/// changes. effectVol and interVol start at 0, so the first visible pass applies any non-zero
	/// effect or interface slider.
	/// </summary>
	private float musicSlider = 0.5f;
	private float effectSlider = 0.5f;
	private float interSlider = 0.5f;
	private float musicVol;
	private float effectVol;
	private float interVol;
	
	public int PauseButtonWidth = 54;
	public int PauseButtonHeight = 54;
	
	public GUIStyle ThumbStyle;
	public GUIStyle SlideStyle;
	
	public int SliderWidth = 400;
	public int SliderHeight = 80;

    private float vnSlider;
    private float voiceNo;

    #endregion

	#region Overrided Base Functions - COULD BE ALTERNATIVELY WRITTEN IN GENERIC SCREEN AND USER AS BASE CLASS - EXPERIMENT
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Start()
    {
        base.Start();

        ThisScreen = GameManager.Screens.Options;
		
		// The applied music value matches the slider default, so 0.5 is not pushed on the first
		// pass. A stored level loaded on entry still differs and is applied.
		musicVol = musicSlider;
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

        // Quickly define the data for Clarity
        Screen_Options_Data data = Loader.ScreenDataText.OptionsData;

        base.OnCustomGUI();

       
		
		GUI.Label ( new Rect(20,20,200,20), data.Title, AudioTextStyle);
		
		GUIContent pauseIcon = new GUIContent(string.Empty, PauseButton);
		if (GUI.Button(new Rect(1196, 20, PauseButtonWidth, PauseButtonHeight) , pauseIcon, AudioTextStyle))
		{
            GameManager.Instance.CurrentScreen = GameManager.Screens.Pause ;
		}

        // Both operands are int, so this divides as integers. With SliderWidth 400 it gives (1280
        // - 400) / 2 = 440, and a width of 401 gives 439.
        float remainSpace = ( 1280 - SliderWidth ) / 2 ;
        // Music Volume Slider
		GUI.Label ( new Rect(remainSpace + 40, 120 , 200, 20), data.MusicTitle, MicroTextStyle);
		musicSlider = GUI.HorizontalSlider(new Rect(remainSpace, 170 , SliderWidth, SliderHeight), musicSlider, 00.0f, 1.0f, SlideStyle, ThumbStyle); 
		
        //Effects Volume Slider
		GUI.Label ( new Rect(remainSpace + 40, 280 , 200, 20), data.EffectsTitle, MicroTextStyle);
		effectSlider = GUI.HorizontalSlider(new Rect(remainSpace, 330 , SliderWidth, SliderHeight), effectSlider, 00.0f, 1.0f, SlideStyle, ThumbStyle);

        //Interface Volume Slider
		GUI.Label ( new Rect(remainSpace + 40, 440 , 200, 20), data.InterfaceTitle, MicroTextStyle);
		interSlider = GUI.HorizontalSlider(new Rect(remainSpace, 490 , SliderWidth, SliderHeight), interSlider, 00.0f, 1.0f, SlideStyle, ThumbStyle);

        //Text To Speech Number Slider

        GUI.Label(new Rect(remainSpace + 40, 600, 200, 20), data.TTSVoice + " " + (int)vnSlider  , MicroTextStyle);
        // The int cast snaps the slider to whole voice numbers from 0 to voice_nb_max - 1. For
        // example, voice_nb_max 4 allows 0 to 3.
        vnSlider = (int)GUI.HorizontalSlider(new Rect(remainSpace, 650, SliderWidth, SliderHeight), vnSlider, 0.0f, ((VoiceSpeaker.voice_nb_max) - 1), SlideStyle, ThumbStyle);


		// Each setter runs only when its slider has moved since the last applied value, not on
		// every GUI pass.
		if (System.Math.Abs(musicSlider - musicVol) > float.Epsilon)
		{
			musicVol = musicSlider;
			AudioManager.Instance.SetMusicVolume(musicVol);
		}
		if (System.Math.Abs(effectSlider - effectVol) > float.Epsilon)
		{
			effectVol = effectSlider;
			AudioManager.Instance.SetEffectsVolume(effectVol);
		}
		if (System.Math.Abs(interSlider - interVol) > float.Epsilon)
		{
			interVol = interSlider;
			AudioManager.Instance.SetInterfaceVolume(interVol);
		}

        if (System.Math.Abs(vnSlider - voiceNo) > float.Epsilon)
        {
            voiceNo = vnSlider ;
            AudioManager.Instance.SetTTSVoice(voiceNo );
            // The voice number goes both through the AudioManager and straight onto VoiceSpeaker
            // as an int.
            VoiceSpeaker.voice_nb = (int)voiceNo;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
    {
        base.GameManager_ScreenUpdateEvent(screen);

        // Entering the screen reloads the slider positions from the Loader's stored values, so
        // these sliders show the levels held there.
        if (CurrentScreen == ThisScreen)
        {
			effectSlider = Loader.Instance.EffectsVolume;
			musicSlider = Loader.Instance.MusicVolume;
			interSlider = Loader.Instance.InterVolume;

                vnSlider = Loader.Instance.TTSVoice;
        }
    }
    #endregion
}
