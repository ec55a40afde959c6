using UnityEngine;
using System.Xml;//Using C# XML Reader
using System.Xml.Serialization;//Using File Stream Reader

/// <summary>
/// These are the default English texts for the win screen. Score is followed by ": " and the score.
/// </summary>
public class Screen_Win_Data{

    public string Title = "Well Done!";
    public string Info = "You completed the game!";
    public string Score = "You Scored";
    public string ReplayButton = "Try Again?";
    public string QuitButton = "Quit Game";

}
