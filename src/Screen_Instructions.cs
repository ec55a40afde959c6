/*
 * Instructions screen with no drawing of its own: each override returns early unless data is
 * loaded and this screen is current, then hands everything to GenericScreen.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Screen_Instructions : GenericScreen
{
	#region Awake / Start / Update / OnGUI / Events / CustomGUI / OnDestroy
	protected override void Awake()
	{
		base.Awake();
	}
	
	
	
	protected override void Start()
	{
		// Unlike the other screens, ThisScreen is set before base.Start, so it already holds
		// Instructions while the base start-up runs.
		ThisScreen = GameManager.Screens.Instructions;
		base.Start();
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
	}


	protected override void OnDestroy()
	{
		base.OnDestroy();
	}
	
		#endregion
}
