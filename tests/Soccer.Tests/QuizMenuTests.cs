using System.Linq;
using SoccerData;
using UnityEngine;
using Xunit;

public class QuizMenuTests
{
	[Fact]
	public void ChoosingALevelAsksForItsQuizStateAndAsksAgainAfterAnAnswer()
	{
		Stage.Begin();
		Stage.Write("quiz.getstat.txt", "GETSTAT;17,-2,1,0");
		Stage.Write("quiz.getallstat.txt", "GETALLSTAT;12");
		var main = Scene.Build().GetComponent<Main>();
		PlayerPrefs.SetString("userid", "7");
		// The quiz screen as SwitchScene(SCENE_GAMES) places it.
		var created = main.mActiveObject.AddComponent<SubQuizGame_Created>();
		created.mPanelChooseLevel = new GameObject("PanelChooseLevel");
		created.mGridLevel = new GameObject("GridLevel");
		var panel = new GameObject("PanelGameLevel");
		panel.transform.parent = main.mActiveObject.transform;
		var menu = panel.AddComponent<SubQuizMenuLevel>();
		menu.mGOPageMenuLevel = new GameObject("PageMenuLevel");
		menu.mLabelAnsweredNum = new GameObject("LabelAnsweredNum").AddComponent<UILabel>();
		Player.Frame();

		// As the level button does. The pages need the prefabs, which are not written.
		panel.SendMessage("ChooseLevel", 2);
		Assert.Equal(SceneName.SCENE_QUIZ_GAMES_CONTENT, main.mActiveScene);
		Assert.False(created.mPanelChooseLevel.activeSelf);
		Assert.True(menu.mGOPageMenuLevel.activeSelf);
		Assert.True(Stage.RunUntil(() => menu.mLabelAnsweredNum.text == "12/48" && Quiz().Length == 2));
		string query = "?userid=7&id=" + string.Join(",", Enumerable.Range(17, 48));
		Assert.Contains(Stage.Api + "quiz.php" + query + "&event=getstat", Quiz());
		Assert.Contains(Stage.Api + "quiz.php" + query.Replace("&id=", "&ids=") + "&event=getallstat", Quiz());

		// As SubQuizGame.BackToMenu does after an answer.
		menu._getAnswer = true;
		menu._firstAnsNum = true;
		Assert.True(Stage.RunUntil(() => Quiz().Length == 4));

		// Back to the level choice.
		main.DisplaySidebar();
		Assert.Equal(SceneName.SCENE_GAMES, main.mActiveScene);
		Assert.True(created.mPanelChooseLevel.activeSelf);
		Assert.False(menu.mGOPageMenuLevel.activeSelf);
	}

	static string[] Quiz() => Stage.Requests.Where(r => r.Contains("/quiz.php")).ToArray();

	[Fact]
	public void EachQuestionOfTheLevelGetsItsStateFromTheReply()
	{
		Stage.Begin();
		var stat = new GameObject("Quiz").AddComponent<GameQuizs>();
		stat.Deserialize("GETSTAT;17,-2,1,0;18,3,0,2;64,-5,2,3;65,1,0,0");

		var states = SubQuizMenuLevel.GetQuestionStates(2, stat);

		// (question, answered, zoom, reduce, reward): wrong twice; answered at the 3rd try; untried;
		// wrong five times. Quiz 65 is of level 3.
		var shown = states.Select(s => (s.mCurrentQuestion, s.mAlreadyAnswered, s.mUsedZoomHelp, s.mUsedReduceHelp, s.mRewardCoin)).ToArray();
		Assert.Equal(48, shown.Length);
		Assert.Equal((16, -2, 0, 1, 150), shown[0]);
		Assert.Equal((17, 3, 2, 0, 150), shown[1]);
		Assert.Equal((18, 0, 0, 0, 250), shown[2]);
		Assert.Equal((63, -5, 3, 2, 50), shown[47]);
	}

	[Fact]
	public void PicturesFitTheirBoxKeepingTheirShape()
	{
		Stage.Begin();
		var menu = new GameObject("PanelGameLevel").AddComponent<SubQuizMenuLevel>();
		Assert.Equal(new Vector3(64, 10, 1), menu.ScaleImage(128, 20, 64, 64));
		Assert.Equal(new Vector3(64, 10, 1), menu.ScaleImage(32, 5, 64, 64));
		Assert.Equal(new Vector3(20, 40, 1), menu.ScaleImage(100, 200, 200, 40));
	}
}
