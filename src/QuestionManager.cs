using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// One question of Resources/Questions/(language).xml; Answer is the index of the right one of Answers.
/// </summary>
public class QuizQuestion
{
	public string Question;
	public List<string> Answers;
	public int Answer;
	public string Information;
}

/// <summary>
/// Presents the current language's questions in order and scores the answers.
/// </summary>
public class QuestionManager : MonoBehaviour
{
	public static QuestionManager Instance;
	public static QuizQuestion PresentedQuestion;
	public static QuizQuestion PreviousQuestion;

	public string QuizTopic = string.Empty;

	private List<QuizQuestion> _questions;


	void Awake()
	{
		Instance = this;
	}


	void Start()
	{
		ResetQuiz();
	}


	/// <summary>
	/// Reloads the current language's questions and starts again from the first at 0/0.
	/// </summary>
	public void ResetQuiz()
	{
		TextAsset xml = (TextAsset)Resources.Load("Questions/" + Loader.Instance.StringLanguage[Loader.Instance.CurrentLanguage]);
		_questions = (List<QuizQuestion>)new XmlSerializer(typeof(List<QuizQuestion>)).Deserialize(new StringReader(xml.text));
		Player.Score = 0;
		Player.OutOf = 0;
		PresentedQuestion = _questions[0];
	}


	/// <summary>
	/// Scores the answer and moves to Feedback, or after the round's last answer to Win or Lose.
	/// </summary>
	public void ParseSelectedAnswer(int index, string answer)
	{
		if (index == PresentedQuestion.Answer)
			Player.Score++;
		Player.OutOf++;
		PreviousQuestion = PresentedQuestion;
		// After the round's last answer this is the first question again, for the next round.
		PresentedQuestion = _questions[Player.OutOf % Screen_GamePlay.QuestionTotal];

		if (Player.OutOf < Screen_GamePlay.QuestionTotal)
			GameManager.Instance.CurrentScreen = GameManager.Screens.Feedback;
		else if (Player.Score >= Screen_GamePlay.WinTotal)
			GameManager.Instance.CurrentScreen = GameManager.Screens.Win;
		else
			GameManager.Instance.CurrentScreen = GameManager.Screens.Lose;
	}
}
