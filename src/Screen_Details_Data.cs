using UnityEngine;
using System.Xml;//Using C# XML Reader
using System.Xml.Serialization;//Using File Stream Reader

/// <summary>
/// Serializable so that loaded localised texts can replace these single-letter defaults.
/// </summary>
[System.Serializable]
public class Screen_Details_Data
{
    public string Title = "T";
    public string Info = "I";
    public string DetailedInfo = "DI";
    public string Website = "W";
}
