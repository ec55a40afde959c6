/*
 * Serializable text for the gameplay screen: thirteen numbered pairs of card title and detail, a
 * scenario string, and labels whose English defaults stay in place unless they are overwritten.
 */
using System;

[Serializable]
public class Screen_GamePlay_Data
{
	public string Card01Title;
	public string Card01Detail;
	public string Card02Title;
	public string Card02Detail;
	public string Card03Title;
	public string Card03Detail;
	public string Card04Title;
	public string Card04Detail;
	public string Card05Title;
	public string Card05Detail;
	public string Card06Title;
	public string Card06Detail;
	public string Card07Title;
	public string Card07Detail;
	public string Card08Title;
	public string Card08Detail;
	public string Card09Title;
	public string Card09Detail;
	public string Card10Title;
	public string Card10Detail;
	public string Card11Title;
	public string Card11Detail;
	public string Card12Title;
	public string Card12Detail;
	public string Card13Title;
	public string Card13Detail;
	public string Scenario;
	/// <summary>
	/// Screen_GamePlay uses ScoreText as the prefix of its score label, and measures GetReady and
	/// LevelUp for its banner messages.
	/// </summary>
	public string ScoreText = "Score";
	public string LivesText = "Lives";
	public string HealthText = "Health";
	public string LevelText = "Level";
	public string GetReady = "Get Ready!";
	public string LevelUp = "Level Up!";
}
