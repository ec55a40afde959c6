/*
 * After an answer, shows the question just answered as one large centred button under a topic
 * heading, and returns to gameplay when that button is pressed. Each per-frame override returns
 * early unless data is loaded and this is the current screen. OnCustomGUI then draws the heading
 * and calls DrawQuestions.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Screen_Feedback : GenericScreen
{
	// Screen Defaults
	public Texture PauseButton;
	public int PauseButtonWidth = 54;
	public int PauseButtonHeight = 54;
	public GUIStyle QuizTextStyle;
	
	public Texture QuestionFrame;
	public Texture AnswerFrame;
	public GUIStyle AnswerButton;
	public GUIStyle FeedbackText;


	#region Awake / Start / Update / Events / GUI Main / OnDestroy
	protected override void Awake()
	{
		base.Awake();
	}
	

	protected override void Start()
	{
		base.Start();
		ThisScreen = GameManager.Screens.Feedback;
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
		
		// This repeats the guard above.
		if (!DataLoaded || GenericScreen.CurrentScreen != ThisScreen)
		{
			return;
		}
		
		Screen_Question_Data data = Loader.ScreenDataText.QuestionData;

		// If QuizTopic is empty, the heading falls back to the question screen's Title text.
		string currTopic = QuestionManager.Instance.QuizTopic==string.Empty ? data.Title : QuestionManager.Instance.QuizTopic;
		GUI.Label(new Rect(20, 20, 200, 20), currTopic, QuizTextStyle);
			
		
			// Draw the Quiz Questions
		DrawQuestions();
	}
	


	protected override void OnDestroy()
	{
		base.OnDestroy();
	}



	private void DrawQuestions()
	{
		if (QuestionFrame != null)
		{
			string sQuestion = QuestionManager.PreviousQuestion.Information;
			
			// The style is copied so that the font size chosen below changes only this local style
			// and not the shared FeedbackText style.
			GUIStyle FontText = new GUIStyle(FeedbackText);

			// Longer questions get smaller fonts: more than 130 characters gives 50, 71 to 130
			// gives 60, 58 to 70 gives 70, 25 to 57 gives 80, and 24 or fewer gives 70. For
			// example, a 100-character question is drawn at size 60.
			if (sQuestion.Length>130){
				FontText.fontSize = 50;
			} else if (sQuestion.Length>70){
				FontText.fontSize = 60;
			} else if (sQuestion.Length>57){
				FontText.fontSize = 70;
			} else if (sQuestion.Length>24){
				FontText.fontSize = 80;
			} else {
				FontText.fontSize = 70;
			}

			// Centres the button in a 1280-wide layout; the button is three times as tall as the
			// frame texture.
			float xSpot = (1280f - QuestionFrame.width) / 2f;
			GUIContent content = new GUIContent(sQuestion, "Question");
			if (GUI.Button(new Rect(xSpot, 140, QuestionFrame.width, 3*QuestionFrame.height), content, FontText))
			{
				GameManager.Instance.CurrentScreen = GameManager.Screens.GamePlay;
			}
		}
	}
	


	protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
	{
		base.GameManager_ScreenUpdateEvent(screen);
	}
	#endregion
}
