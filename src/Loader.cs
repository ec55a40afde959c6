using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Every screen's texts in one language, read from Resources/Text/(language).xml; what the file leaves
/// out keeps its default.
/// </summary>
public class ScreenText
{
	public Screen_MainMenu_Data MainMenuData = new Screen_MainMenu_Data();
	public Screen_Details_Data DetailsData = new Screen_Details_Data();
	public Screen_GamePlay_Data GamePlayData = new Screen_GamePlay_Data();
	public Screen_Language_Data LanguageData = new Screen_Language_Data();
	public Screen_Options_Data OptionsData = new Screen_Options_Data();
	public Screen_Pause_Data PauseData = new Screen_Pause_Data();
	public Screen_Question_Data QuestionData = new Screen_Question_Data();
	public Screen_Win_Data WinData = new Screen_Win_Data();
	public Screen_Lose_Data LoseData = new Screen_Lose_Data();
}

/// <summary>
/// Loads the current language's texts and the flags, and keeps the audio settings.
/// </summary>
public class Loader : MonoBehaviour
{
	public delegate void LanguageChangedEventHandler(string sLang, int iLang);
	public static event LanguageChangedEventHandler LanguageChangedEvent;

	public static Loader Instance;
	public static ScreenText ScreenDataText;

	/// <summary>
	/// In the order of Screen_GamePlay's speech codes: 0 English, 1 Italian, 2 Greek.
	/// </summary>
	public List<string> StringLanguage = new List<string> { "English", "Italian", "Greek" };
	public List<Texture> Flags = new List<Texture>();

	// The stored settings; the Options sliders start at these.
	public float MusicVolume = 0.5f;
	public float EffectsVolume = 0.5f;
	public float InterVolume = 0.5f;
	public int TTSVoice;

	private int _currentLanguage;

	public int CurrentLanguage
	{
		get { return _currentLanguage; }
		set
		{
			_currentLanguage = value;
			TextAsset xml = (TextAsset)Resources.Load("Text/" + StringLanguage[value]);
			ScreenDataText = (ScreenText)new XmlSerializer(typeof(ScreenText)).Deserialize(new StringReader(xml.text));
			// The scenario card shows this language's scenario.
			GameObject.Find("ScenarioFront").GetComponent<SmartTextMesh>().UnwrappedText = ScreenDataText.GamePlayData.Scenario;
			if (LanguageChangedEvent != null)
				LanguageChangedEvent(StringLanguage[value], value);
		}
	}


	void Awake()
	{
		Instance = this;
		foreach (string sLang in StringLanguage)
			Flags.Add((Texture)Resources.Load("Flags/" + sLang));
	}


	/// <summary>
	/// Loads the texts a frame after start, so the Loading screen shows meanwhile.
	/// </summary>
	IEnumerator Start()
	{
		yield return null;
		CurrentLanguage = _currentLanguage;
	}
}
