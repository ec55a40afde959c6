using UnityEngine;
using System.Xml;//Using C# XML Reader
using System.Xml.Serialization;//Using File Stream Reader

/// <summary>
/// Serializable so that loaded localised texts can replace these English defaults.
/// </summary>
[System.Serializable]
public class Screen_Pause_Data{
	public string PauseTitleText = "Pause Menu";
	public string BackTitleText = "Back";
	public string QuitTitleText = "Quit";
	public string AudioTitleText = "Audio";
	public string LangTitleText = "Language"; 
    public string DetailsTitleText = "About Game";
}
