/*
 * Exercises the quiz answer panel opened from a question cell. Helpers build the panel and two
 * pop-ups as prefabs in code, and set up the games screen with one cell at level 2. Begin must run
 * before Open, because Open finds the panel under the PanelActive object that Begin's scene
 * provides. One test follows a wrong answer and then a right one to the setstat requests and the
 * cell's state. The other buys the reduce and zoom helps through the confirm pop-up, including one
 * the server refuses.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;

public class QuizTests
{
	/// <summary>The answer panel prefab (Games/PanelAnswerQuestion) built in code: SubQuizGame and its widgets.</summary>
	static void AnswerPanelPrefab()
	{
		var root = Make("Games/PanelAnswerQuestion");
		var quiz = root.AddComponent<SubQuizGame>();
		quiz.label_question = Child<UILabel>(root, "LabelQuestion");
		quiz.mErrorMsg = Child<UILabel>(root, "ErrorMsg");
		quiz.mGuess = Child(root, "Guess");
		quiz.mPanelGuessPicture = quiz.mGuess.AddComponent<UIPanel>();
		quiz.mPanelGuessPicture.clipRange = new Vector4(0, 0, 100, 100);
		quiz.mGOGuessPicture = Child<UISprite>(quiz.mGuess, "Picture");
		quiz.mGOGrupAnswer = Child(root, "Answers");
		quiz.answer = new UICheckbox[12];
		quiz.label_answer = new UILabel[12];
		for (int i = 0; i < 12; i++)
		{
			var choice = Child(quiz.mGOGrupAnswer, "Answer" + (i + 1));
			// Every choice starts hidden, so Shown counts only the choices the panel turns on for
			// the question.
			choice.SetActive(false);
			quiz.label_answer[i] = choice.AddComponent<UILabel>();
			quiz.answer[i] = choice.AddComponent<UICheckbox>();
			// Each checkbox reports to the panel root through its own setAnswer method. The shared
			// radioButtonRoot makes the twelve act as one group.
			quiz.answer[i].eventReceiver = root;
			quiz.answer[i].functionName = "setAnswer" + (i + 1);
			quiz.answer[i].radioButtonRoot = quiz.mGOGrupAnswer.transform;
		}
		quiz.mGOButtonSubmit = Child(root, "ButtonSubmit");
		quiz.mGOHelpZoom = Child(root, "HelpZoom");
		quiz.mGOHelpReduce = Child(root, "HelpReduce");
		quiz.mGOInfoCompleted = Child(root, "InfoCompleted");
		quiz.mGOLabelCorrectAnswer = Child<UILabel>(root, "LabelCorrectAnswer");
		quiz.mLabelCoinReward = Child<UILabel>(root, "LabelCoinReward");
		quiz.mLabelZoomLeft = Child<UILabel>(root, "LabelZoomLeft");
		quiz.mLabelReduceLeft = Child<UILabel>(root, "LabelReduceLeft");
	}

	/// <summary>A pop-up prefab (Shared/...) built in code: its OK button closes it.</summary>
	static void PopUpPrefab(string path, string button)
	{
		var root = Make(path);
		root.AddComponent<PopUp_Content>();
		var ok = Child<UIButtonMessageWithParameter>(root, button);
		ok.target = root;
		ok.functionName = "clicked";
		// Confirm and the refusal check both read this label by name.
		Child<UILabel>(root, "Text_Notification");
	}

	/// <summary>The games screen at level 2 with one question cell, as SubQuizMenuLevel leaves it.</summary>
	static SubQuizContentMenuLevel Begin(int question, int answered)
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "7");
		Scene.Build();
		AnswerPanelPrefab();
		PopUpPrefab("Shared/Prefab_PopUpWCallBack", "Option_1");
		PopUpPrefab("Shared/Prefab_PopUpNotification", "Image_Button");
		var screen = GameObject.Find("PanelActive");
		var created = screen.AddComponent<SubQuizGame_Created>();
		created.mGridLevel = Child(screen, "GridLevel");
		var menu = Child<SubQuizMenuLevel>(screen, "PanelGameLevel");
		menu.mGOPageMenuLevel = Child(screen, "PageMenuLevel");
		// Level 2, as the menu stores it on ChooseLevel.
		menu._levelselected = 2;
		var cell = Child<SubQuizContentMenuLevel>(created.mGridLevel, "Cell");
		cell.mIconAnswer = Child<UISprite>(cell.gameObject, "IconAnswer");
		cell.mCropBackground = Child<UISprite>(cell.gameObject, "CropBackground");
		// mAlreadyAnswered is negative for wrong tries so far and zero for untried. Once answered
		// it is positive and counts the tries, including the right one, as the first test shows
		// going from -2 to -3 and then to 4.
		cell.mCurrentQuestion = question;
		cell.mAlreadyAnswered = answered;
		Player.Frame();
		return cell;
	}

	static SubQuizGame Open(SubQuizContentMenuLevel cell)
	{
		cell.SendMessage("GoToQuiz");
		Player.Frame();
		// GoToQuiz places the answer panel under PanelActive; its SubQuizGame is what the tests
		// drive.
		return GameObject.Find("PanelActive/PanelAnswerQuestion").GetComponent<SubQuizGame>();
	}

	/// <summary>
	/// The texts of the visible choices, sorted so the check ignores the order they are laid out
	/// in.
	/// </summary>
	static string[] Shown(SubQuizGame quiz) =>
		quiz.label_answer.Where(l => l.gameObject.activeSelf).Select(l => l.text).OrderBy(t => t).ToArray();

	static string[] Answers(params int[] questions)
	{
		var list = GameObject.Find("PanelActive").GetComponent<SubQuizGame_Created>().QuestionList;
		// The correct answers come from the question list held by SubQuizGame_Created, indexed by
		// question number, and are sorted to match Shown.
		return questions.Select(q => list[q].getCorrect_Answer()).OrderBy(t => t).ToArray();
	}

	static void Answer(SubQuizGame quiz, string text)
	{
		// Finds the checkbox whose label carries the text and clicks it, which calls its setAnswer
		// method, before submitting.
		Click(quiz.answer[Array.FindIndex(quiz.label_answer, l => l.text == text)]);
		quiz.SendMessage("submitAnswer");
	}

	/// <summary>
	/// Logged request lines start with the GET method and the quiz endpoint.
	/// </summary>
	const string Quiz = "GET http://api.scorefeed.example/speedscore/quiz.php?";

	[Fact]
	public void AQuestionOpensFromItsCellAndEachAnswerGoesToTheServerAndBackToTheCell()
	{
		var cell = Begin(20, -2);
		var quiz = Open(cell);

		// Question 20 is of level 2: eight choices, its answer and those of the seven entries around it.
		Assert.Equal("parma", quiz.mGOGuessPicture.spriteName);
		// The eight choices are the answers of questions 16 to 23, the block of eight that holds
		// question 20.
		Assert.Equal(Answers(16, 17, 18, 19, 20, 21, 22, 23), Shown(quiz));
		Assert.False(GameObject.Find("PanelActive").GetComponent<SubQuizGame_Created>().mGridLevel.activeSelf);

		// A wrong answer counts a try, and the cell shows a cross.
		Answer(quiz, "Milan");
		// Unity reports a destroyed object as equal to null, so this waits until the panel closes
		// after the answer.
		Assert.True(Stage.RunUntil(() => quiz == null));
		// A wrong answer moves the state one further below zero.
		Assert.Equal(-3, cell.mAlreadyAnswered);
		Assert.True(cell.mIconAnswer.enabled);
		Assert.Equal("SS_Icons_Cross", cell.mIconAnswer.spriteName);

		// After three wrong tries the right answer pays 100.
		quiz = Open(cell);
		Answer(quiz, "Parma");
		Assert.True(Stage.RunUntil(() => quiz == null));
		Assert.Equal(4, cell.mAlreadyAnswered);   // answered, after three wrong tries
		Assert.False(cell.mIconAnswer.enabled);
		// Question 20 goes out as id 21. The wrong answer sends ans=0 with no coins; the right one
		// sends ans=1 with 100 coins after three wrong tries.
		Stage.Sent(Quiz + "&userid=7&id=21&ans=0&coins=0&event=setstat");
		Stage.Sent(Quiz + "&userid=7&id=21&ans=1&coins=100&event=setstat");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void HelpsAreBoughtThroughTheConfirmPopUpAndARefusedOneChangesNothing()
	{
		var cell = Begin(20, 0);
		Stage.Write("quiz.addReduce.txt", "ADDREDUCEPOINT:OK");
		Stage.Write("quiz.addZoom.txt", "ADDZOOMPOINT:OK");
		var quiz = Open(cell);
		// Sends the help's message, checks that the confirm pop-up quotes the 200-coin price, and
		// accepts with Option_1.
		void Confirm(string help)
		{
			quiz.SendMessage(help);
			Assert.Contains("[FFD700]200[-] coins", GameObject.Find("Text_Notification").GetComponent<UILabel>().text);
			Click(GameObject.Find("Option_1").transform);
		}

		// Reduce hides the two wrong choices furthest down the list.
		Confirm("LessChoices");
		// Waits for the server's OK reply to be applied, which drops the reduce count shown to 1.
		Assert.True(Stage.RunUntil(() => quiz.mLabelReduceLeft.text == "1"));
		// Questions 22 and 23, the last two in the list and both wrong, are hidden; the right
		// answer, 20, stays.
		Assert.Equal(Answers(16, 17, 18, 19, 20, 21), Shown(quiz));
		Stage.Sent(Quiz + "userid=7&id=21&coins=200&event=addReduce");

		// Zoom widens the picture's clip by 34.
		Confirm("ZoomOut");
		Assert.True(Stage.RunUntil(() => quiz.mLabelZoomLeft.text == "2"));
		// The clip width, set to 100 when the prefab was built, grows to 134.
		Assert.Equal(134f, quiz.mPanelGuessPicture.clipRange.z);

		// Without the coins the server refuses, and the help is not given.
		Stage.Write("quiz.addZoom.txt", "ADDZOOMPOINT:NOTENOUGHMONEY");
		Confirm("ZoomOut");
		Assert.True(Stage.RunUntil(() => GameObject.Find("Text_Notification") != null));
		Assert.Equal("You don't have enough coin to buy this help.", GameObject.Find("Text_Notification").GetComponent<UILabel>().text);
		// One more second passes, so a late change would show before zoom is checked as unchanged.
		Player.Run(1);
		Assert.Equal("2", quiz.mLabelZoomLeft.text);
		Assert.Equal(134f, quiz.mPanelGuessPicture.clipRange.z);

		// Going back keeps the helps used on the cell.
		quiz.BackToMenu();
		// The cell keeps one reduce help and one zoom help, with the refused zoom not counted, and
		// stays untried.
		Assert.Equal((1, 1, 0), (cell.mUsedReduceHelp, cell.mUsedZoomHelp, cell.mAlreadyAnswered));
		Assert.Empty(Player.Errors);
	}
}
