using UnityEngine;
using System.Xml;//Using C# XML Reader
using System.Xml.Serialization;//Using File Stream Reader

/// <summary>
/// This is shown as the question screen heading only when the quiz topic is empty.
/// </summary>
public class Screen_Question_Data{
	public string Title = "Question Screen";
}
