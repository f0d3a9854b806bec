/*
 * Tests the news list, the headline pages and the headline strip through their scripts on plain
 * objects. The prefabs they load are built in code, and the replies are written to news.txt and
 * headlines.txt. Each test builds Main through Start with a scene, adds the script, then runs
 * frames until its IsCreated reports true. Pictures are served as bare PNG headers so their size
 * can be read. OpenNewsScreen sets up the whole screen through SwitchScene for the offline-notice
 * and pull-to-refresh tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The news screens' own rules, through their scripts on plain objects; the prefabs they load are built in code.</summary>
public class NewsScreenTests
{
	/// <summary>
	/// The placeholders are the headline, the item index (used in the link and the body), the
	/// author and the time. The picture link is left empty, so no item gets a picture.
	/// </summary>
	const string Item = "<i h=\"{0}\" u=\"http://x/{1}\" a=\"{2}\" t=\"{3}\" b=\"Body {1}\" p=\"\"/>";

	/// <summary>
	/// Wraps the items in the given root and numbers them from 0 in order; two items give links
	/// ending in /0 and /1 and the bodies "Body 0" and "Body 1".
	/// </summary>
	static string Items(string root, params (string headline, string author, long time)[] items)
		=> "<" + root + ">" + string.Concat(items.Select((item, i) => string.Format(Item, item.headline, i, item.author, item.time))) + "</" + root + ">";

	[Fact]
	public void NewsListIsBuiltOnceNewsAndHeadlinesAreInAndItsArrowOpensTheArticle()
	{
		Stage.Begin();
		Stage.Write("news.txt", Items("news", ("Derby won late", "Desk", 1700000000), ("Keeper stays", "Ann", 1700000100)));
		Stage.Write("headlines.txt", "<headlines/>");
		var main = Start(SceneName.SCENE_NEWS);
		// The extra names become children of the row prefab: the labels that each news row fills
		// in.
		Child(Make("News/Prefab_News", "NewsHeader", "NewsAuthor", "NewsTime"), "NewsArrowButton").AddComponent<UIButtonMessageWithParameter>();
		Make("News/Prefab_SubNews");
		var list = new GameObject("UIGridNews_Vertical");
		list.AddComponent<UIGrid>();
		var news = list.AddComponent<News>();

		Player.Run(1);
		Assert.False(news.IsCreated());   // it waits for the headlines too
		main.CreateHeadlines();   // as the headline strip of the screen does
		Assert.True(Stage.RunUntil(news.IsCreated));
		// Empty picture links leave both picture flags false.
		Assert.Equal(new[] { false, false }, main.mNewsAlreadyHasImage);
		// Rows are named by their index followed by ".News_Content", so "1." is the second item.
		var second = list.transform.Find("1.News_Content");
		Assert.Equal(new[] { "Keeper stays", "Ann", main.GetNews().getElementOf(1).getDate().ToString() },
			new[] { Text(second, "NewsHeader"), Text(second, "NewsAuthor"), Text(second, "NewsTime") });

		second.Find("NewsArrowButton").gameObject.SendMessage("OnClick");
		// The arrow passes its row's index, and the click both stores the index and opens the
		// article scene.
		Assert.Equal((1, SceneName.SCENE_SUB_NEWS), (main.getIndexNews(), main.GetSceneName()));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void HeadlinePagesOpenAtTheChosenHeadlineAndFollowTheDrag()
	{
		Stage.Begin();
		Stage.Write("headlines.txt", Items("headlines", ("Cup final", "Desk", 1700000000), ("Transfer", "Ann", 1700000100), ("Injury", "Bo", 1700000200)));
		var main = Start(SceneName.SCENE_SUB_HEADLINE);
		main.setIndexNews(1);   // the headline tapped on the news screen
		var page = Make("News/SubNewsContent");
		var panelSubNews = Child(Child(page, "SubNewsContent"), "PanelSubNews");
		foreach (var name in new[] { "NewsHeader", "NewsAuthorTime", "NewsBody" }) Child<UILabel>(panelSubNews, name);
		var panel = new GameObject("PanelClip").AddComponent<UIPanel>();
		var grid = Child(panel.gameObject, "UIGridSubNews").AddComponent<UIGrid>();
		// The cell width is the page width behind the offsets checked below.
		grid.cellWidth = 480;
		var view = new GameObject("SubHeadline").AddComponent<SubHeadline_NewsView>();
		(view.mUIGridSubNews, view.mUIPanelParent, view.mCurrentPage, view.mMaxPage) = (grid, panel, Child<UILabel>(null, "Current"), Child<UILabel>(null, "Max"));

		Assert.True(Stage.RunUntil(view.IsCreated));
		var second = grid.transform.Find("SubNews1/SubNewsContent/PanelSubNews");
		Assert.Equal(new[] { "Transfer", "By Ann posted " + main.GetHeadlines().getElementOf(1).getDate(), "Body 1" },
			new[] { Text(second, "NewsHeader"), Text(second, "NewsAuthorTime"), Text(second, "NewsBody") });
		// Opening at index 1 moves the panel one page left, to local x -480, and the clip range
		// the same distance right, to +480. The second page stays in view, and the counter reads 2
		// of 3.
		Assert.Equal(("2", "/ 3", -480f, 480f), (view.mCurrentPage.text, view.mMaxPage.text, panel.transform.localPosition.x, panel.clipRange.x));
		Assert.Equal(0, main.getIndexNews());   // used once

		// 1000 / 480 is about 2.08 page widths, which lands on page index 2, shown as "3".
		panel.transform.localPosition = new Vector3(-1000, 0, 0);   // dragged past the second page
		Player.Frame();
		Assert.Equal("3", view.mCurrentPage.text);
		Assert.Empty(Player.Errors);
	}

	/// <summary>A PNG's first bytes, which give its size (each side under 65536).</summary>
	static byte[] Png(int width, int height) => new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
		0, 0, (byte)(width >> 8), (byte)width, 0, 0, (byte)(height >> 8), (byte)height, 8, 6, 0, 0, 0 };

	[Fact]
	public void TheNewsListTheHeadlinePagesAndTheStripBuiltAgainShowTheirCachedPictures()
	{
		Stage.Begin();
		const string item = "<i h=\"Derby\" u=\"http://x/0\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"http://x/pic.png\"/>";
		Stage.Write("news.txt", "<news>" + item + "</news>");
		Stage.Write("headlines.txt", "<headlines>" + item + "</headlines>");
		// The header bytes carry the 350 x 100 size that the fitting below works from.
		Stage.Write("pic.png", Png(350, 100));
		var main = Start(SceneName.SCENE_NEWS);
		main.CreateHeadlines();
		Assert.True(Stage.RunUntil(main.HeadlinesIsReady));
		Child(Make("News/Prefab_News"), "PanelImage");
		Child(Child(Child(Make("News/SubNewsContent"), "SubNewsContent"), "PanelSubNews"), "NewsImage");
		Child(Make("News/Prefab_Headline"), "PanelImage");

		// Each helper builds a fresh view, waits until it is created and returns the texture on
		// its first entry.
		UITexture NewsPicture()
		{
			var list = new GameObject("UIGridNews_Vertical");
			list.AddComponent<UIGrid>();
			Assert.True(Stage.RunUntil(list.AddComponent<News>().IsCreated));
			return list.transform.Find("0.News_Content/PanelImage/UITexture").GetComponent<UITexture>();
		}
		UITexture PagePicture()
		{
			var panel = new GameObject("PanelClip").AddComponent<UIPanel>();
			var view = new GameObject("SubHeadline").AddComponent<SubHeadline_NewsView>();
			(view.mUIGridSubNews, view.mUIPanelParent) = (Child<UIGrid>(panel.gameObject, "UIGridSubNews"), panel);
			Assert.True(Stage.RunUntil(view.IsCreated));
			return view.mUIGridSubNews.transform.Find("SubNews0/SubNewsContent/PanelSubNews/UITexture").GetComponent<UITexture>();
		}
		UITexture StripPicture()
		{
			var strip = new GameObject("UIGridNews_Horizontal");
			strip.AddComponent<UIGrid>();
			Assert.True(Stage.RunUntil(strip.AddComponent<Headline>().IsCreated));
			return strip.transform.Find("0.Headline_Content/PanelImage/UITexture").GetComponent<UITexture>();
		}
		StripPicture();   // sizes Main's headline picture flags
		NewsPicture();
		PagePicture();
		Assert.True(Stage.RunUntil(() => main.getNewsAlreadyHasImage(0) && main.getHeadlineAlreadyHasImage(0)));   // downloaded and cached

		// Opened again: the pictures come from the cache files, fitted into 175 x 150 and 425 x 240.
		var news = NewsPicture();
		var page = PagePicture();
		var strip = StripPicture();
		// The width fills the box. Fitting 350 x 100 into 175 x 150 scales by 0.5, giving 175 x
		// 50. Fitting it into 425 x 240 scales by 425/350, about 1.214, giving a height of 121.43.
		Assert.Equal((350, new Vector3(175, 50, 1)), (((Texture2D)news.material.mainTexture).width, news.transform.localScale));
		Assert.Equal((350, new Vector3(425, 121.42857f, 1)), (((Texture2D)page.material.mainTexture).width, page.transform.localScale));
		Assert.Equal((350, new Vector3(425, 121.42857f, 1)), (((Texture2D)strip.material.mainTexture).width, strip.transform.localScale));
		Assert.Empty(Player.Errors);
	}

	/// <summary>The news screen as its prefab holds it (list, headline strip, pull-down hints), opened by Main.</summary>
	static News_Created OpenNewsScreen(Main main)
	{
		Stage.Write("news.txt", "<news/>");
		Stage.Write("headlines.txt", "<headlines/>");
		var screen = Make("News/PrefabNews_Headline");
		var created = screen.AddComponent<News_Created>();
		var list = Child(screen, "UIGridNews_Vertical");
		list.AddComponent<UIGrid>();
		created.mNews = list.AddComponent<News>();
		var strip = Child(screen, "UIGridNews_Horizontal");
		strip.AddComponent<UIGrid>();
		created.mHeadline = strip.AddComponent<Headline>();
		(created.mPanelVertical, created.mPullDownToRefresh, created.mReleaseToRefresh) = (Child(screen, "PanelVertical"), Child(screen, "PullDown"), Child(screen, "Release"));
		Child(Make("Shared/Prefab_PopUpNotification", "Text_Notification"), "Image_Button").AddComponent<UIButtonMessageWithParameter>();
		// The scene is set to none first, then SwitchScene instantiates the prefab; the component
		// returned is the one on that copy, not the one on the prefab built above.
		main.mActiveScene = SceneName.SCENE_NONE;
		main.SwitchScene(SceneName.SCENE_NEWS);
		return main.mActiveObject.GetComponent<News_Created>();
	}

	[Fact]
	public void NoNewsShowsTheOfflineNoticeWhoseButtonFetchesTheListsAgain()
	{
		Stage.Begin();
		var main = Start(SceneName.SCENE_SCHEDULES);
		OpenNewsScreen(main);

		GameObject popUp = null;
		Assert.True(Stage.RunUntil(() => (popUp = GameObject.Find("Prefab_PopUpNotification(Clone)")) != null));
		// Both lists are empty, so the screen shows the offline notice.
		Assert.Equal("No internet connection !", Text(popUp.transform, "Text_Notification"));

		Sent("/news.php", 1);
		Sent("/headlines.php", 1);
		// Each list was fetched once; the notice's button sends each request again within a
		// second.
		popUp.transform.Find("Image_Button").gameObject.SendMessage("OnClick");
		Player.Run(1);
		Sent("/news.php", 2);
		Sent("/headlines.php", 2);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void PullingTheListDownShowsTheHintsAndLettingGoReloadsWithoutTheCachedPictures()
	{
		Stage.Begin();
		var main = Start(SceneName.SCENE_SCHEDULES);
		var screen = OpenNewsScreen(main);
		string picture = Path.Combine(Application.persistentDataPath, "News0.png");
		// This cached news picture is the file that the refresh must delete.
		File.WriteAllBytes(picture, new byte[] { 1 });
		Assert.True(Stage.RunUntil(() => GameObject.Find("Prefab_PopUpNotification(Clone)") != null));

		// Pulled 150 below its rest, the panel shows the pull hint; at 250 with a finger still
		// down, it swaps to the release hint.
		screen.mPanelVertical.transform.localPosition = new Vector3(0, -150, 0);
		Player.Frame();
		Assert.Equal((true, false), (screen.mPullDownToRefresh.activeSelf, screen.mReleaseToRefresh.activeSelf));
		Input.touches = new Touch[1];   // still held past the release line
		screen.mPanelVertical.transform.localPosition = new Vector3(0, -250, 0);
		Player.Frame();
		Assert.Equal((false, true), (screen.mPullDownToRefresh.activeSelf, screen.mReleaseToRefresh.activeSelf));
		Assert.True(screen);   // no reload while the finger is down

		Input.touches = new Touch[0];
		Player.Frame();
		// A destroyed Unity object compares false, so the old screen was replaced. The cached
		// picture is gone, and both lists are fetched a second time.
		Assert.False(screen);   // replaced by a new news screen
		Assert.False(File.Exists(picture));
		Player.Run(1);
		Sent("/news.php", 2);
		Sent("/headlines.php", 2);
	}
}
