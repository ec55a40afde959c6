using UnityEngine;

/// <summary>
/// Derives from GenericScreen to advantage of common functionality
/// </summary>
public class Screen_Question : GenericScreen 
{
    /// <summary>
    /// This script is attached to a Author Object in the scene, and expands the genericscreen class to provide a screen with functionality relevent to that screen.
    /// </summary>
    #region Custom Data Variables
	public Texture PauseButton;
	public GUIStyle QuizTextStyle;
	public Texture QuestionFrame;
	public Texture AnswerFrame;
	public GUIStyle AnswerButton;
	public GUIStyle QuestionText;

	public int PauseButtonWidth = 54;
	public int PauseButtonHeight = 54;

    #endregion
	#region Overrided Base Functions - COULD BE ALTERNATIVELY WRITTEN IN GENERIC SCREEN AND USER AS BASE CLASS - EXPERIMENT
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Start()
    {
        base.Start();

        ThisScreen = GameManager.Screens.Question;
    }

    protected override void Update()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        base.Update();
    }

    protected override void OnCustomInput()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        base.OnCustomInput();
    }

    protected override void OnGUI()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        base.OnGUI();
    }

    protected override void OnCustomGUI()
    {
        if (DataLoaded == false || CurrentScreen != ThisScreen)
            return; // Do not run if we haven't loaded our texts since this section also sets the user preferences

        // Quickly define the data for Clarity
        Screen_Question_Data data = Loader.ScreenDataText.QuestionData;

        base.OnCustomGUI();

		// An empty quiz topic falls back to the localised screen title.
		string Topic = QuestionManager.Instance.QuizTopic == string.Empty ? data.Title : QuestionManager.Instance.QuizTopic ;
        GUI.Label(new Rect(20,20,200,20), Topic , QuizTextStyle);

		DrawQuestions();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

	// -- Draws the question and answer buttons inside their frames --
	private void DrawQuestions()
	{
        // Each frame texture is optional. Without AnswerFrame no answer buttons are drawn, so no
        // answer can be chosen.
        if (this.QuestionFrame != null)
        {
            string Question = QuestionManager.PresentedQuestion.Question  ;
            // Copying the style keeps the shared inspector style's font size unchanged across
            // questions.
            GUIStyle localQuestionStyle = new GUIStyle(QuestionText);
            // Lengths are checked longest first. For example, 60 characters gets size 50, 25 gets
            // 60 and 24 gets 70.
            if (Question.Length > 130)
                localQuestionStyle.fontSize = 35;
            else if (Question.Length > 70) 
                localQuestionStyle.fontSize = 40;
            else if (Question.Length > 57)
                localQuestionStyle.fontSize = 50 ;
            else if (Question.Length > 24)
                localQuestionStyle.fontSize = 60;
            else
                localQuestionStyle.fontSize = 70 ;

            // This centres the frame on the 1280-wide layout.
            float centerX = (( 1280f - QuestionFrame.width ) / 2f);

            GUIContent questionContent = new GUIContent( Question, "Question");
            GUI.Label(new Rect(centerX , 140, QuestionFrame.width, QuestionFrame.height),questionContent, localQuestionStyle);
        }

        if (this.AnswerFrame != null)
        {
            float centerX = (( 1280f - AnswerFrame.width ) / 2f);
            // This needs at least three answers, or indexing throws. Answers beyond the third are
            // never shown.
            string answer1 = QuestionManager.PresentedQuestion.Answers[0] ; 
            GUIContent answer1Content = new GUIContent( answer1, "Answer 1");
            if (GUI.Button(new Rect(centerX, 370, AnswerFrame.width, AnswerFrame.height), answer1Content, GetScaledAnswerStyle(answer1Content)))
		    {
			    // The index is 0-based in Answers order and is passed along with the answer text.
			    QuestionManager.Instance.ParseSelectedAnswer(0, answer1);
		    }
            string answer2 = QuestionManager.PresentedQuestion.Answers[1] ; 
            GUIContent answer2Content = new GUIContent( answer2,  "Answer 2");
		    if (GUI.Button(new Rect(centerX, 500, AnswerFrame.width, AnswerFrame.height), answer2Content, GetScaledAnswerStyle(answer2Content)))
		    {
			    QuestionManager.Instance.ParseSelectedAnswer(1, answer2);
			    
		    }
            string answer3 = QuestionManager.PresentedQuestion.Answers[2] ; 
            GUIContent answer3Content = new GUIContent(answer3,  "Answer 3");
		    if (GUI.Button(new Rect(centerX, 630, AnswerFrame.width, AnswerFrame.height), answer3Content, GetScaledAnswerStyle(answer3Content)))
		    {

			    QuestionManager.Instance.ParseSelectedAnswer(2, answer3);

            }
        }
	}

    /// <summary>
    /// This returns a fresh copy per answer sized by text length. For example, 45 characters gets
    /// 40, 31 gets 50 and 30 gets 60.
    /// </summary>
    private GUIStyle GetScaledAnswerStyle( GUIContent answer )
    {
        GUIStyle localAnswerButton = new GUIStyle(AnswerButton);

        if (answer.text.Length > 130)
            localAnswerButton.fontSize = 25;
        else if (answer.text.Length > 90)
            localAnswerButton.fontSize = 30;
        else if (answer.text.Length > 48)
            localAnswerButton.fontSize = 35;
        else if (answer.text.Length > 40)
            localAnswerButton.fontSize = 40;
        else if (answer.text.Length > 37)
            localAnswerButton.fontSize = 45;
        else if (answer.text.Length > 30)
            localAnswerButton.fontSize = 50;
        else 
            localAnswerButton.fontSize = 60;

        return localAnswerButton;
    }
    protected override void GameManager_ScreenUpdateEvent(GameManager.Screens screen)
    {
        base.GameManager_ScreenUpdateEvent(screen);
    }
    #endregion
}
