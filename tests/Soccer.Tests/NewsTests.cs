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
		var news = new GameObject("Anchor").AddComponent("SoccerDatas") as SoccerDatas;
		string error = null;
		news.init("NEWS", ref error);

		Assert.True(Stage.RunUntil(news.isDone));
		Assert.Equal(2, news.getSize());
		Assert.Equal("Derby won late", news.getElementOf(0).getHeadline());
		Assert.Equal("Ann", news.getElementOf(1).getAuthor());
		Assert.Equal("http://x/2.png", news.getElementOf(1).getPhoto());
		Assert.Contains(Stage.Api + "news.php", Stage.Sent(1));
	}

	[Fact]
	public void MissingReplyComesBackAsError()
	{
		Stage.Begin();
		var http = new GameObject("Anchor").AddComponent("HttpConnection") as HttpConnection;
		string error = null;
		http.getRequest("NEWS", new ArrayList(), ref error, "");

		Assert.True(Stage.RunUntil(http.isFinish));
		Assert.StartsWith("ERROR:", http.getHttpContent());
	}
}
