using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ButtonAndHeadlineTests
{
	class Receiver : MonoBehaviour
	{
		public readonly List<object> got = new List<object>();
		void TakeInt(int i) { got.Add(i); }
		void TakeString(string s) { got.Add(s); }
		void TakeVector2(Vector2 v) { got.Add(v); }
		void Closed() { got.Add("closed"); }
	}

	[Fact]
	public void ClickSendsTheFirstMessageAndTheSecondWithTheChosenParameter()
	{
		Stage.Begin();
		var popUp = new GameObject("PopUp");
		popUp.AddComponent<PopUp_Content>();
		var button = new GameObject("Image_Button").AddComponent<UIButtonMessageWithParameter>();
		var receiver = new GameObject("Receiver").AddComponent<Receiver>();
		button.target = popUp;
		button.functionName = "clicked";
		button.target2 = receiver.gameObject;

		// The int wins over a Vector2 left set; then the Vector2, the string, and no parameter (pop-up callbacks).
		button.functionName_target2 = "TakeInt";
		button.passInt = true;
		button.intParameter = 7;
		button.passVector2 = true;
		button.vector2Parameter = new Vector2(3, 4);
		button.SendMessage("OnClick");
		button.passInt = false;
		button.functionName_target2 = "TakeVector2";
		button.SendMessage("OnClick");
		button.passVector2 = false;
		button.functionName_target2 = "TakeString";
		button.passString = true;
		button.stringParameter = "5";
		button.SendMessage("OnClick");
		button.passString = false;
		button.functionName_target2 = "Closed";
		button.SendMessage("OnClick");
		Player.Frame();

		Assert.Equal(new object[] { 7, new Vector2(3, 4), "5", "closed" }, receiver.got);
		Assert.True(popUp == null);
	}

	[Fact]
	public void HeadlinesFromTheServerSizeMainsFlagsAndTheCount()
	{
		Stage.Begin();
		Stage.Write("headlines.txt", "<headlines>"
			+ "<item h=\"Cup final\" u=\"http://x/1\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"http://x/1.png\"/>"
			+ "<item h=\"Transfer\" u=\"http://x/2\" a=\"Desk\" t=\"1700000100\" b=\"Body\" p=\"http://x/2.png\"/></headlines>");
		var main = Stage.Start(SceneName.SCENE_NEWS);
		var grid = new GameObject("UIGridNews_Horizontal");
		grid.AddComponent<UIGrid>();
		var headline = grid.AddComponent<Headline>();

		// Headline asks for the headlines itself; its cells need the prefabs, which are not written.
		Assert.True(Stage.RunUntil(() => headline.numOfHeadlines == 2));
		Assert.Contains(Stage.Api + "headlines.php", Stage.Sent(2));
		Assert.Equal(new[] { false, false }, main.mHeadlineAlreadyHasImage);
		Assert.True(main.mHeadlineUpdated);
		Assert.False(headline.IsCreated());
	}
}
