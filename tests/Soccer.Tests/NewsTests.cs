/*
 * Tests the news data and HTTP classes directly. SoccerDatas parses an XML news reply, and Main
 * keeps an empty list after an error reply and rebuilds it on the next fetch. A row picture is
 * scaled from the size in its header, and HttpConnection turns a request with no reply into an
 * "ERROR:" text.
 */
using System.Collections;
using Communication;
using SoccerData;
using UnityEngine;
using Xunit;

public class NewsTests
{
	[Fact]
	public void NewsListIsFetchedAndParsed()
	{
		Stage.Begin();
		Stage.Write("news.txt", "<news count=\"2\">"
			+ "<item h=\"Derby won late\" u=\"http://x/1\" a=\"Desk\" t=\"1700000000\" b=\"Body one\" p=\"http://x/1.png\"/>"
			+ "<item h=\"Keeper stays\" u=\"http://x/2\" a=\"&lt;author&gt;Ann&lt;/author&gt;\" t=\"1700000100\" b=\"Body two\" p=\"http://x/2.png\"/></news>");
		// The component is added by its type name on an "Anchor" object; init starts the fetch,
		// and isDone turns true once the reply is parsed.
		var news = new GameObject("Anchor").AddComponent("SoccerDatas") as SoccerDatas;
		string error = null;
		news.init("NEWS", ref error);

		Assert.True(Stage.RunUntil(news.isDone));
		Assert.Equal(2, news.getSize());
		Assert.Equal("Derby won late", news.getElementOf(0).getHeadline());
		// The author attribute holds escaped tags around the name, and only the name comes back.
		Assert.Equal("Ann", news.getElementOf(1).getAuthor());
		Assert.Equal("http://x/2.png", news.getElementOf(1).getPhoto());
		// Exactly one request went to news.php.
		Assert.Contains(Stage.Api + "news.php", Stage.Sent(1));
	}

	[Fact]
	public void AnErrorReplyGivesNoNewsAndTheNextFetchBuildsTheList()
	{
		Stage.Begin();
		var main = Stage.Start(SceneName.SCENE_NEWS);
		main.CreateNews();   // as the news screen starts; no news.txt: "ERROR:404 Not Found"
		Assert.True(Stage.RunUntil(main.NewsIsReady));
		// The error reply leaves zero news, but NewsIsReady still turns true.
		Assert.Equal(0, main.GetNumOfNews());

		Stage.Write("news.txt", "<news><item h=\"Derby won late\" u=\"http://x/1\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"\"/></news>");
		main.CreateNews();   // as a reload does
		Assert.True(Stage.RunUntil(main.NewsIsReady));
		Assert.Equal("Derby won late", main.GetNews().getElementOf(0).getHeadline());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AnArticlePictureIsFittedFromItsOwnSize()
	{
		Stage.Begin();
		Stage.Write("news.txt", "<news><item h=\"Derby\" u=\"http://x/1\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"http://x/wide.png\"/></news>");
		Stage.Write("headlines.txt", "<headlines/>");
		// A PNG header of a 350 x 100 picture: signature, then the IHDR chunk's length, name, width and height.
		Stage.Write("wide.png", new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 1, 94, 0, 0, 0, 100, 8, 6 });
		var main = Stage.Start(SceneName.SCENE_NEWS);
		Prefab.Child(Prefab.Make("News/Prefab_News", "NewsHeader", "NewsAuthor", "NewsTime"), "PanelImage");
		var list = new GameObject("UIGridNews_Vertical");
		list.AddComponent<UIGrid>();
		list.AddComponent<News>();
		main.CreateHeadlines();

		UITexture picture = null;
		Assert.True(Stage.RunUntil(() => (picture = list.GetComponentInChildren<UITexture>()) != null && picture.material != null));
		// 175 / 350 = 0.5, so the 100-high picture becomes 50 high.
		Assert.Equal(new Vector3(175, 50, 1), picture.transform.localScale);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void MissingReplyComesBackAsError()
	{
		Stage.Begin();
		var http = new GameObject("Anchor").AddComponent("HttpConnection") as HttpConnection;
		string error = null;
		http.getRequest("NEWS", new ArrayList(), ref error, "");

		Assert.True(Stage.RunUntil(http.isFinish));
		// With no reply file for the request, isFinish still turns true and the content is an
		// "ERROR:" text.
		Assert.StartsWith("ERROR:", http.getHttpContent());
	}
}
