using UnityEngine;

/// <summary>
/// Base of every screen. Update hands on to OnCustomInput and OnGUI to OnCustomGUI, and the
/// screen-change handler records the screen now shown in CurrentScreen.
/// </summary>
public class GenericScreen : MonoBehaviour
{
	public static GameManager.Screens CurrentScreen;
	protected GameManager.Screens ThisScreen;

	/// <summary>
	/// True once the Loader has loaded the texts.
	/// </summary>
	protected bool DataLoaded
	{
		get { return Loader.ScreenDataText != null; }
	}

	#region Awake / Start / Update / Events / GUI Main / OnDestroy
	protected virtual void Awake()
	{
	}


	protected virtual void Start()
	{
		GameManager.Instance.ScreenUpdateEvent += new GameManager.ScreenUpdateEventHandler(GameManager_ScreenUpdateEvent);
	}


	protected virtual void Update()
	{
		OnCustomInput();
	}


	protected virtual void OnCustomInput()
	{
	}


	protected virtual void OnGUI()
	{
		OnCustomGUI();
	}


	protected virtual void OnCustomGUI()
	{
	}


	protected virtual void OnDestroy()
	{
		GameManager.Instance.ScreenUpdateEvent -= new GameManager.ScreenUpdateEventHandler(GameManager_ScreenUpdateEvent);
	}


	protected virtual void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		CurrentScreen = screen;
	}
	#endregion
}
