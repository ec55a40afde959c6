using System.Linq;
using Xunit;
using static Start;

public class ScreenTests
{
	[Fact]
	public void StartsOnLoadingThenShowsTheMenuWithTheLoadedTitle()
	{
		// The x of 640 is half of the stub's Screen.width of 1280.
		InOrder(Run(), "--- screen\nLabel     (640, 384, 0, 0) \"LOADING!\"", "--- screen\nLabel     (30, 20, 0, 0) \"The Road Safety Quiz\"");
	}

	[Fact]
	public void AboutAndLanguageReturnToTheMenuOrToPauseInPlay()
	{
		string output = Run(About, Back, Language, Back, Play, "click 1220 40", PauseLanguage, Back, PauseAbout, Back);
		InOrder(output, "\"About the Game\"", "\"The Road Safety Quiz\"", "\"Language Menu\"", "\"The Road Safety Quiz\"",
			"\"Pause Menu\"", "\"Language Menu\"", "\"Pause Menu\"", "\"About the Game\"", "\"Pause Menu\"");
	}

	[Fact]
	public void PauseGoesBackToPlayAndOpensAudioLanguageAboutAndQuits()
	{
		string output = Run(Play, "click 1220 40", Back, "click 1220 40", Audio, Back, PauseLanguage, Back, PauseAbout, Back, Quit, "not a command");
		InOrder(output, "\"Pause Menu\"", "\"Score: 0/ 0\"", "\"Pause Menu\"", "\"Audio Settings\"", "\"Pause Menu\"", "\"Language Menu\"",
			"\"Pause Menu\"", "\"About the Game\"", "\"Pause Menu\"", "AudioSource plays ButtonPressed");
		// The line after Quit checks that no command listing is printed once the game has quit.
		Assert.DoesNotContain("Commands:", output);
	}

	[Fact]
	public void PickingAFlagShowsTheMenuInThatLanguageAndRestartsTheQuiz()
	{
		// A click at 640, 232 on the language screen must select Italian, and the quiz then
		// restarts at 0/0.
		string output = Run(Play, Flip, "click 640 425", Feedback, "click 1220 40", PauseLanguage, "click 640 232", Play, Flip);
		InOrder(output, "\"Score: 1/ 1\"", "Button    (524, 200, 64, 64) [English]", "\"Il Quiz della Sicurezza Stradale\"",
			"\"Punti: 0/ 0\"", "\"Che cosa significa il semaforo rosso?\"");
	}

	[Fact]
	public void OptionsSlidersSetTheLevelsAndVoiceAndShowThemAgainOnEntry()
	{
		// Each slider's value is its click's x across the rect. For example, 540 gives (540 - 440)
		// / 400 = 0.25, 740 gives 0.75 and 440 gives 0. The sliders must show those values again
		// when the settings are reopened.
		string output = Run(Play, "click 1220 40", Audio, "click 540 200", "click 740 360", "click 440 520", "click 800 680", Back, Audio, Back, Back, ReadAloud);
		// Voice number 2 is expected to make the following ReadAloud speak as "it", although the
		// menu is still in English.
		InOrder(output, "\"Pause Menu\"", "\"Audio Settings\"", "\"Pause Menu\"", "\"Audio Settings\"", "Slider    (440, 170, 400, 80) 0.25\nLabel     (480, 280, 200, 20) \"Effects\"\nSlider    (440, 330, 400, 80) 0.75\n" +
			"Label     (480, 440, 200, 20) \"Interface\"\nSlider    (440, 490, 400, 80) 0\nLabel     (480, 600, 200, 20) \"TTS Voice Number : 2\"\nSlider    (440, 650, 400, 80) 2\n", "\"Pause Menu\"", "VoiceSpeaker (it)");
	}

	[Fact]
	public void GamePlayPlaysItsMusicAndEngineAndLeavingStopsTheEngine()
	{
		InOrder(Run(Play, "click 1220 40"), "AudioSource plays Background2", "AudioSource plays Engine", "AudioSource stops Engine", "\"Pause Menu\"");
	}

	[Fact]
	public void ReadAloudSpeaksTheMenuGamePlayScenarioAndAbout()
	{
		string output = Run(ReadAloud, ReadAloud, ReadAloud, Play, "click 1220 40", PauseAbout);
		// The spoken texts run straight into each other, as in "QuizInstructions", so each
		// expected string depends on having no separator.
		InOrder(output, "VoiceSpeaker (en-gb): \"The Road Safety QuizInstructions: Press Play", "VoiceSpeaker (en-gb): \" \"", "VoiceSpeaker (en-gb): \"The Road Safety Quiz",
			"VoiceSpeaker (en-gb): \"You are on your way to school. Answer the questions to get there safely.\"",
			"VoiceSpeaker (en-gb): \"About the GameA quiz about staying safe on the road.Walkers, cyclists and drivers all share the road. Every answer");
	}

	[Fact]
	public void SevenRightAnswersWinAndTryAgainStartsANewRoundFromTheFirstQuestion()
	{
		string output = Run(new[] { ReadAloud }.Concat(Round(7)).Concat(new[] { TryAgain, About, Back, Play, Flip }).ToArray());
		// The score reads 7/7 and then 7/9, so the right answers come first. Seven out of ten wins
		// here, while six out of ten in the next test loses.
		InOrder(output, "\"Score: 1/ 1\"", "\"Score: 7/ 7\"", "\"Score: 7/ 9\"", "VoiceSpeaker (en-gb): \"Well Done!You completed the game!You Scored: 7 out of 10\"",
			"\"You Scored: 7/ 10\"", "Scores Reset", "\"The Road Safety Quiz\"", "\"About the Game\"", "\"The Road Safety Quiz\"", "\"Score: 0/ 0\"", "\"What does a red traffic light mean?\"");
	}

	[Fact]
	public void SixRightAnswersLoseAndTryAgainStartsANewRoundFromTheFirstQuestion()
	{
		string output = Run(new[] { ReadAloud }.Concat(Round(6)).Concat(new[] { TryAgain, Play, Flip }).ToArray());
		InOrder(output, "\"Score: 6/ 9\"", "VoiceSpeaker (en-gb): \"You Lose!Better Luck Next TimeYou Scored: 6 out of 10\"",
			"\"You Scored: 6/ 10\"", "Scores Reset", "\"The Road Safety Quiz\"", "\"Score: 0/ 0\"", "\"What does a red traffic light mean?\"");
		Assert.DoesNotContain("Well Done!", output);
	}
}
