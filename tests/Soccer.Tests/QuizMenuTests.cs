/*
 * Drives the quiz level menu from a staged server reply to what each question cell shows. The test
 * builds the quiz screen and a page of cells by hand, chooses level 2, and checks the requests
 * sent, the answered count and four sample cells. It then sets the flags an answer leaves and
 * expects both requests again. Finally it returns to the level choice and checks that another
 * level starts with an empty count. A second test checks the picture scaling on its own.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizMenuTests
{
	[Fact]
	public void ChoosingALevelFillsItsCellsFromItsQuizStateAndAsksAgainAfterAnAnswer()
	{
		Stage.Begin();
		// Each getstat entry reads as id, state, reduce helps, zoom helps. For example "17,-2,1,0"
		// becomes question 16 with state -2, zoom 0 and reduce 1 in Cell(0). Entry 65 lies outside
		// level 2's ids.
		Stage.Write("quiz.getstat.txt", "GETSTAT;17,-2,1,0;18,3,0,2;64,-5,2,3;65,1,0,0");
		Stage.Write("quiz.getallstat.txt", "GETALLSTAT;12");
		var main = Scene.Build().GetComponent<Main>();
		PlayerPrefs.SetString("userid", "7");
		// The quiz screen as SwitchScene(SCENE_GAMES) places it, and its page of 16 question cells.
		var created = main.mActiveObject.AddComponent<SubQuizGame_Created>();
		created.mPanelChooseLevel = new GameObject("PanelChooseLevel");
		created.mGridLevel = new GameObject("GridLevel");
		created.mGridLevel.AddComponent<UIGrid>();
		var page = Prefab.Make("Games/Prefab_PanelPage");
		for (int i = 0; i < 16; i++)
		{
			var cell = Prefab.Child<SubQuizContentMenuLevel>(page, "Cell" + i);
			cell.mIconAnswer = Prefab.Child<UISprite>(cell.gameObject, "IconAnswer");
			cell.mCropBackground = Prefab.Child<UISprite>(cell.gameObject, "CropBackground");
			// Every template cell starts with a black background, so a white one in Cell shows the
			// menu marked that question answered.
			cell.mCropBackground.color = new Color(0, 0, 0, 1);
			cell.mLabelRewardCoin = Prefab.Child<UILabel>(cell.gameObject, "LabelRewardCoin");
		}
		var panel = new GameObject("PanelGameLevel");
		panel.transform.parent = main.mActiveObject.transform;
		var menu = panel.AddComponent<SubQuizMenuLevel>();
		menu.mGOPageMenuLevel = new GameObject("PageMenuLevel");
		menu.mLabelAnsweredNum = new GameObject("LabelAnsweredNum").AddComponent<UILabel>();
		Player.Frame();

		// As the level button does.
		panel.SendMessage("ChooseLevel", 2);
		Assert.Equal(SceneName.SCENE_QUIZ_GAMES_CONTENT, main.mActiveScene);
		Assert.False(created.mPanelChooseLevel.activeSelf);
		Assert.True(menu.mGOPageMenuLevel.activeSelf);
		var cells = created.mGridLevel.GetComponentsInChildren<SubQuizContentMenuLevel>(true);
		// The count "12/48" is the getallstat number over the 48 questions of the level.
		Assert.True(Stage.RunUntil(() => menu.mLabelAnsweredNum.text == "12/48" && cells[0].mAlreadyAnswered == -2 && Quiz().Length == 2));
		// Level 2 asks for ids 17 to 64, one more than the question numbers 16 to 63 that its
		// cells hold.
		string query = "?userid=7&id=" + string.Join(",", Enumerable.Range(17, 48));
		Assert.Contains(Stage.Api + "quiz.php" + query + "&event=getstat", Quiz());
		Assert.Contains(Stage.Api + "quiz.php" + query.Replace("&id=", "&ids=") + "&event=getallstat", Quiz());

		// Per cell (question, tries, zoom, reduce, reward, cross, answered background): wrong twice; answered at the
		// 3rd try; untried; wrong five times. Quiz 65 is of level 3.
		(int, int, int, int, string, bool, bool) Cell(int i) => (cells[i].mCurrentQuestion, cells[i].mAlreadyAnswered, cells[i].mUsedZoomHelp,
			cells[i].mUsedReduceHelp, cells[i].mLabelRewardCoin.text, cells[i].mIconAnswer.enabled && cells[i].mIconAnswer.spriteName == "SS_Icons_Cross", cells[i].mCropBackground.color.Equals(Color.white));
		Assert.Equal(48, cells.Length);
		// The rewards fall 50 per wrong try from 250 for an untried cell: -2 and an answer at the
		// third try both show 150. After five wrong tries the cell shows 50.
		Assert.Equal((16, -2, 0, 1, "150", true, false), Cell(0));
		Assert.Equal((17, 3, 2, 0, "150", false, true), Cell(1));
		Assert.Equal((18, 0, 0, 0, "250", false, false), Cell(2));
		Assert.Equal((63, -5, 3, 2, "50", true, false), Cell(47));

		// As SubQuizGame.BackToMenu does after an answer.
		menu._getAnswer = true;
		// With both flags set, the menu sends getstat and getallstat once more, bringing the quiz
		// requests to four.
		menu._firstAnsNum = true;
		Assert.True(Stage.RunUntil(() => Quiz().Length == 4));

		// Back to the level choice.
		main.DisplaySidebar();
		Assert.Equal(SceneName.SCENE_GAMES, main.mActiveScene);
		Assert.True(created.mPanelChooseLevel.activeSelf);
		Assert.False(menu.mGOPageMenuLevel.activeSelf);

		// Another level shows no count until its own reply.
		panel.SendMessage("ChooseLevel", 3);
		Assert.Equal("", menu.mLabelAnsweredNum.text);
	}

	/// <summary>
	/// Every logged request to quiz.php, in the order it was sent.
	/// </summary>
	static string[] Quiz() => Stage.Requests.Where(r => r.Contains("/quiz.php")).ToArray();

	[Fact]
	public void PicturesFitTheirBoxKeepingTheirShape()
	{
		Stage.Begin();
		var menu = new GameObject("PanelGameLevel").AddComponent<SubQuizMenuLevel>();
		// The scale is the smaller box-to-picture ratio. A 128×20 picture in a 64×64 box takes
		// 0.5, giving 64×10. A 100×200 picture in a 200×40 box takes 0.2, giving 20×40.
		Assert.Equal(new Vector3(64, 10, 1), menu.ScaleImage(128, 20, 64, 64));
		Assert.Equal(new Vector3(20, 40, 1), menu.ScaleImage(100, 200, 200, 40));
	}
}
