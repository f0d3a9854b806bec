using System.Linq;
using UnityEngine;
using Xunit;
using static FingerGestures.SwipeDirection;
using static Prefab;

public class JugglingTests
{
	[Fact]
	public void FirstRunTeachesThreeKicksThenKicksOnTheBallsSideCountAndTheRunIsSent()
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "7");
		var main = Scene.Build().GetComponent<Main>();
		var board = Make("Shared/Prefab_Tutorial_Board");
		board.AddComponent<TutorialSwipeLeft>();
		Child<UILabel>(board, "Text_Notification");
		Child(board, "Tutorial_Ball");
		for (int i = 1; i <= 4; i++)
			Child<UISlicedSprite>(board, "Tutorial_Ball_trail" + i);
		// The profile screen, as SwitchScene(SCENE_PROFILE) leaves it.
		var joint = GameObject.Find("soccerball_joint");
		new GameObject("Panel_Soccer_Ball").AddComponent<UISprite>();
		var stats = new GameObject("StatsContent");
		foreach (var name in new[] { "LabelCoinValue", "LabelExpValue", "LabelLevelValue", "LabelMaxJugglingValue", "LabelNickValue", "LabelWinPercValue" })
			Child<UILabel>(stats, name);
		Child<UISlider>(stats, "Progress Bar");
		var screen = new GameObject("PrefabProfile_Object");
		screen.SetActive(false);
		var profile = screen.AddComponent<Profile_Created>();
		screen.AddComponent<Juggling_Stuff>();
		profile.mFacebookText = Child<UILabel>(screen, "FacebookText");
		profile.TextAnim = Child<NumberAnimation>(screen, "JugglingCount");
		Child<UILabel>(profile.TextAnim.gameObject, "Digits");
		screen.SetActive(true);
		main.mProfileUI = profile;
		main.mActiveScene = SceneName.SCENE_PROFILE;
		Player.Run(0.1f);
		var ball = GameObject.Find("Ball_Model").animation;
		void Ball(float y) { joint.transform.position = new Vector3(0, y, 0); Player.Frame(); }
		void Swipe(FingerGestures.SwipeDirection direction) => FingerGestures.RaiseSwipe(0, new Vector2(0, 0), direction, 1000f);
		Assert.Equal("Swipe Up To play Juggle", GameObject.Find("PopUp_Notification/Text_Notification").GetComponent<UILabel>().text);

		// First run: three fixed kicks, each waiting at the top for the swipe its hint shows; none counts.
		Swipe(UP);
		Assert.True(profile.isJuggling);
		foreach (var (clip, side) in new[] { ("Left_To_Left_Juggling", LEFT), ("LeftKnee_To_Right_Juggling", DOWN), ("RightKnee_To_RightBack_Juggling", DOWN) })
		{
			Ball(0.4f);
			Assert.Equal(0f, ball[clip].speed);
			Assert.NotNull(GameObject.Find("PopUp_Notification"));
			Swipe(side);
			Assert.Equal(0.75f, ball[clip].speed);
			Ball(0.1f);
			Ball(-0.4f);
			Assert.False(ball.IsPlaying(clip));
		}
		Assert.False(main.DataSetting.GetJugglingTutorial());
		Assert.Equal(0, profile.mJugglingCount);

		// Then a swipe kicks only when the ball is high enough and on the swipe's side (LEFT: left spots,
		// DOWN: right spots); one kick waits at a time, and it plays when the falling ball reaches the foot.
		string[] kicks = { "Right", "Left", "RightKnee", "LeftKnee", "RightHeel", "LeftHeel", "RightInstep", "LeftInstep", "RightBackHeel", "LeftBackHeel" };
		for (int n = 1; n <= 7; n++)
		{
			bool right = kicks.Any(k => ball.IsPlaying(k + "_To_Right_Juggling") || ball.IsPlaying(k + "_To_RightBack_Juggling"));
			var (side, other) = right ? (DOWN, LEFT) : (LEFT, DOWN);
			Ball(0.1f);
			Swipe(side);
			Ball(0.3f);
			Swipe(other);
			Assert.Equal(n - 1, profile.mJugglingCount);
			Swipe(side);
			Swipe(side);
			Assert.Equal(n, profile.mJugglingCount);
			Player.Run(0.5f);
			Ball(0.1f);
			Ball(-0.4f);
			Assert.Equal(n, PlayerPrefs.GetInt("maxjuggle"));
		}

		// The run ends with the ball's clip: the count and the experience earned meanwhile go to the server.
		Assert.True(Stage.RunUntil(() => Stage.Requests.Any(r => r.EndsWith("event=addexp"))));
		Assert.False(profile.isJuggling);
		Assert.Equal("7", GameObject.Find("LabelMaxJugglingValue").GetComponent<UILabel>().text);
		Stage.Sent("GET http://api.scorefeed.example/speedscore/personal_data.php?&userid=7&jug=7&event=setjug");
		Stage.Sent("GET http://api.scorefeed.example/speedscore/personal_data.php?&userid=7&exp=1&event=addexp");
		Assert.Empty(Player.Errors);
	}
}
