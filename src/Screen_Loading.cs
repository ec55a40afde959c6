/*
 * Shows a loading label until screen data is loaded, then moves on to the main menu. Update
 * returns early until the data is loaded while Loading is current, and then sets the current
 * screen to MainMenu.
 */
using UnityEngine;

public class Screen_Loading : GenericScreen
{
		// Screen Defaults
	public GUIStyle LoadingTextStyle;
	public Rect LoadingTextRect;


	#region Awake / Start / Update / Events / GUI Main / CustomGUI / OnDestroy
	protected override void Awake()
	{
		base.Awake();
	}
	

	protected override void Start()
	{
		base.Start();
		ThisScreen = GameManager.Screens.Loading;
	}
		
		
	protected override void Update()
	{
		if (!DataLoaded || GameManager.Instance.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		if (DataLoaded)
		{
				GameManager.Instance.CurrentScreen = GameManager.Screens.MainMenu;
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
		base.OnGUI();
	}



	protected override void OnCustomGUI()
	{
		// Unlike the other overrides, this one does not check DataLoaded, so the label is drawn
		// while the data is still loading.
		if (GameManager.Instance.CurrentScreen != ThisScreen)
		{
			return;
		}

				//placeholder for Loading
		GUI.Label(new Rect((1280 / 2), (768 / 2), 0, 0),"LOADING!", LoadingTextStyle);

		base.OnCustomGUI();
	}
	

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}



	protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		base.GameManager_ScreenUpdateEvent(screen);
		
	}
	#endregion
}
