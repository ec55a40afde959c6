using UnityEngine;

/// <summary>
/// Holds the screen on show; every set of CurrentScreen, changed or not, tells the screens through
/// ScreenUpdateEvent.
/// </summary>
public class GameManager : MonoBehaviour
{
	public enum Screens
	{
		Loading,
		MainMenu,
		Details,
		Language,
		GamePlay,
		Question,
		Feedback,
		Pause,
		Options,
		Win,
		Lose,
		Instructions
	}

	public delegate void ScreenUpdateEventHandler(Screens screen);
	public event ScreenUpdateEventHandler ScreenUpdateEvent;

	public static GameManager Instance;

	public bool ShowGetReady;
	public bool ShowLevelUp;
	public int LivesCount = 3;

	private Screens _currentScreen = Screens.Loading;

	public Screens CurrentScreen
	{
		get { return _currentScreen; }
		set
		{
			_currentScreen = value;
			if (ScreenUpdateEvent != null)
				ScreenUpdateEvent(value);
		}
	}


	void Awake()
	{
		Instance = this;
	}
}
