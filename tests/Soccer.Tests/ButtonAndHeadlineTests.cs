/*
 * Tests a button that sends one message to a pop-up and a second message, with an optional
 * parameter, to another object, and then tests the headline strip of the news scene. Receiver
 * records each message it gets, in order, so the parameter types can be compared. The headline
 * tests write the server's headlines reply, start the news scene and run frames until the strip
 * has taken the headlines in. The last test scrolls the strip to check that a recycled cell is
 * moved and refilled.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ButtonAndHeadlineTests
{
	/// <summary>
	/// Collects what each message brought, in the order received; Closed takes no parameter, so it
	/// records a fixed word.
	/// </summary>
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
		// One frame passes before the checks, as Unity removes a destroyed object at the end of
		// the frame.
		Player.Frame();

		Assert.Equal(new object[] { 7, new Vector2(3, 4), "5", "closed" }, receiver.got);
		// The first message, clicked, closes the pop-up that received it.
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
		// One flag per headline, and neither headline has an image yet.
		Assert.Equal(new[] { false, false }, main.mHeadlineAlreadyHasImage);
		Assert.True(main.mHeadlineUpdated);
		Assert.False(headline.IsCreated());
	}

	[Fact]
	public void TheHeadlineStripRefillsTheCellItsRecyclerMovesWithTheHeadlineComingIntoSight()
	{
		Stage.Begin();
		Stage.Write("headlines.txt", "<headlines>" + string.Concat(Enumerable.Range(1, 6).Select(i =>
			$"<item h=\"News {i}\" u=\"http://x/{i}\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"http://x/{i}.png\"/>")) + "</headlines>");
		Stage.Write("5.png", new byte[] { 5 });   // the only picture the server has
		Stage.Start(SceneName.SCENE_NEWS);
		var cell = Prefab.Make("News/Prefab_Headline", "NewsHeader");
		Prefab.Child(cell, "PanelImage");
		cell.AddComponent<UIButtonMessageWithParameter>();
		// The strip in the panel that is dragged, two headlines in sight.
		var panel = new GameObject("Panel");
		var grid = Prefab.Child<UIGrid>(panel, "UIGridNews_Horizontal");
		grid.cellWidth = 100;
		var recycler = grid.gameObject.AddComponent<UIInfiniteScroll>();
		recycler.isHorizontal = true;
		// Two cells are in sight at once; the grid is expected to hold four cells for the six
		// headlines.
		recycler.seenItems = 2;
		grid.gameObject.AddComponent<Headline>();
		Assert.True(Stage.RunUntil(() => recycler.totalItems == 6));
		Player.Frame();   // the recycler measures the cells
		Assert.Equal(4, grid.transform.childCount);

		// Headline 3 first in sight: the first cell goes after the last one and shows headline 5.
		panel.transform.localPosition = new Vector3(-200, 0, 0);
		// The panel was moved 200 to the left, which is two cells of width 100, so headline 3
		// (index 2) is now first in sight.
		Player.Frame();
		var moved = grid.transform.GetChild(0);
		// The moved cell carries index 4, shows News 5 and sits at 4 x 100 = 400.
		Assert.Equal(("News 5", 4, 400f), (Prefab.Text(moved, "NewsHeader"), moved.GetComponent<UIButtonMessageWithParameter>().intParameter, moved.localPosition.x));
		var picture = moved.Find("PanelImage/UITexture").GetComponent<UITexture>();
		// Headline 5 has the only picture the server holds, so the test waits for the moved cell's
		// texture to load.
		Assert.True(Stage.RunUntil(() => picture.material?.mainTexture != null));
		Assert.Empty(Player.Errors);
	}
}
