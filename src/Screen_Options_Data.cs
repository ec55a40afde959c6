using UnityEngine;
using System.Xml;//Using C# XML Reader
using System.Xml.Serialization;//Using File Stream Reader

public class Screen_Options_Data{
	public string Title = "Audio Settings";
	public string MusicTitle = "Music";
	public string EffectsTitle = "Effects";
	public string InterfaceTitle = "Interface";
	
	/// <summary>
	/// The Options screen appends a space and the selected voice number to this label.
	/// </summary>
	public string TTSVoice = "TTS Voice Number :";
	
}
