using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;
using static Prefab;

/// <summary>The friends screen: the list asked for with the ids the Facebook stand-in gives, and a friend's details.</summary>
public class FriendTests : IDisposable
{
	const string Api = "GET http://api.scorefeed.example/speedscore/";

	public void Dispose() { Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null); }

	static string Label(Transform parent, string path) => parent.Find(path).GetComponent<UILabel>().text;

	[Fact]
	public void TheListIsAskedWithTheFacebookFriendsAndARowShowsTheirAchievementsAndOutfit()
	{
		Stage.Begin();
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "1001,1002");
		Stage.Write("facebookfriend.list.txt", "FBLIST;Ann,1001,60,12,500,10,30,40,20,900,7,1#4#18,902,913,0,0;Bob,1002,0,3,80,0,0,0,0,80,0,,0,0,0,0");
		PlayerPrefs.SetString("userid", "42");
		var main = Scene.Build().GetComponent<Main>();
		main.InventoryList.Add(new InventoryDataArrange("902", 2, 0, "Red Shirt", "Red_Shirt", 1, -1, 0, true, "Icon_Red_Shirt"));
		var red = new Texture2D(4, 4);
		Resources.assets["Material_Image/Red_Shirt"] = red;

		var screen = Make("Friends/Panel_Friend");
		var friends = screen.AddComponent<Friends>();
		friends.mFriend_List = Child(screen, "Friend_List");
		friends.mGridFriend_List = Child<UIGrid>(friends.mFriend_List, "Grid").gameObject;
		var row = Make("Friends/Friend_Content");
		foreach (var name in new[] { "FriendName", "ValueWinPerc", "ValueMaxJuggle", "ValueFriendCoin" })
			Child<UILabel>(row, name);
		Child<UIButtonMessageWithParameter>(row, "Background");
		var details = Child(Make("Friends/Panel_FriendDetails"), "FriendDetails");
		var body = Child(details, "Body");
		var model = Child(body, "Friend_Model");
		foreach (var name in new[] { "boy_shirt", "boy_shorts", "boy_socks1", "boy_shoes1" })
			Child<Renderer>(model, name);
		Child<UILabel>(Child(body, "FriendAchievement"), "LabelCollectedAchivement");
		Child<UIButtonMessage>(details, "Button");
		var header = Child(details, "Header");
		Child<UILabel>(header, "FriendName");
		Child<UILabel>(header, "ValueFriendCoin");

		main.SwitchScene(SceneName.SCENE_FRIENDS);
		Assert.True(Stage.RunUntil(() => GameObject.Find("Friend_Content1") != null));
		Assert.True(SpinWait.SpinUntil(() => Stage.Requests.Contains(Api + "facebookfriend.php?fr=1001,1002&event=list"), 2000));
		var ann = GameObject.Find("Friend_Content0").transform;
		Assert.Equal(("Ann", "60%", "12", "500"), (Label(ann, "FriendName"), Label(ann, "ValueWinPerc"), Label(ann, "ValueMaxJuggle"), Label(ann, "ValueFriendCoin")));

		Click(ann.Find("Background").GetComponent<UIButtonMessageWithParameter>());
		var shown = GameObject.Find("FriendDetails").transform;
		Assert.Equal("I'm Here!\nSociable\nGive me more\n", Label(shown, "Body/FriendAchievement/LabelCollectedAchivement"));
		Assert.Equal(("Ann", "500"), (Label(shown, "Header/FriendName"), Label(shown, "Header/ValueFriendCoin")));
		Assert.Same(red, shown.Find("Body/Friend_Model/boy_shirt").GetComponent<Renderer>().sharedMaterial.mainTexture);
		Assert.Null(GameObject.Find("PanelActive/Friend_List"));

		Click(shown.Find("Button").GetComponent<UIButtonMessage>());
		Assert.Null(GameObject.Find("FriendDetails"));
		Assert.NotNull(GameObject.Find("PanelActive/Friend_List"));
		Assert.Empty(Player.Errors);
	}
}
