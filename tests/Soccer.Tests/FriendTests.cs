/*
 * Checks the friends screen from the list request to one friend's details and back. The test sets
 * the friend ids in FACEBOOK_FRIENDS, writes the list reply, builds Main and the named objects the
 * Friends script looks up, then switches to the friends scene and steps frames until the rows
 * exist. Clicking a row's background opens the details panel, and the panel's button closes it and
 * brings the list back. Dispose clears the variable so no other test sees these ids.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The friends screen: the list asked for with the ids the Facebook stand-in gives, and a friend's details.</summary>
public class FriendTests : IDisposable
{
	public void Dispose() { Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null); }

	[Fact]
	public void TheListIsAskedWithTheFacebookFriendsAndARowShowsTheirAchievementsAndOutfit()
	{
		Stage.Begin();
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "1001,1002");
		// After the FBLIST header, records are split by ';' and fields by ','. Ann's fields supply
		// the row's 60, 12 and 500, and the 902 among them is the item id added to the inventory
		// below.
		Stage.Write("facebookfriend.list.txt", "FBLIST;Ann,1001,60,12,500,10,30,40,20,900,7,1#4#18,902,913,0,0;Bob,1002,0,3,80,0,0,0,0,80,0,,0,0,0,0");
		PlayerPrefs.SetString("userid", "42");
		var main = Scene.Build().GetComponent<Main>();
		main.InventoryList.Add(new InventoryDataArrange("902", 2, 0, "Red Shirt", "Red_Shirt", 1, -1, 0, true, "Icon_Red_Shirt"));
		var red = new Texture2D(4, 4);
		// The texture is stored under the item's material name, so the assertion on the shirt
		// renderer can compare it by reference.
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
		// Waiting for Friend_Content1 shows that both records became rows, numbered from 0 in
		// reply order.
		Assert.True(Stage.RunUntil(() => GameObject.Find("Friend_Content1") != null));
		Sent(Api + "facebookfriend.php?fr=1001,1002&event=list");
		var ann = GameObject.Find("Friend_Content0").transform;
		Assert.Equal(("Ann", "60%", "12", "500"), (Text(ann, "FriendName"), Text(ann, "ValueWinPerc"), Text(ann, "ValueMaxJuggle"), Text(ann, "ValueFriendCoin")));

		Click(ann.Find("Background").GetComponent<UIButtonMessageWithParameter>());
		var shown = GameObject.Find("FriendDetails").transform;
		Assert.Equal("I'm Here!\nSociable\nGive me more\n", Text(shown, "Body/FriendAchievement/LabelCollectedAchivement"));
		Assert.Equal(("Ann", "500"), (Text(shown, "Header/FriendName"), Text(shown, "Header/ValueFriendCoin")));
		Assert.Same(red, shown.Find("Body/Friend_Model/boy_shirt").GetComponent<Renderer>().sharedMaterial.mainTexture);
		// While the details show, the list is off the active panel; closing the details puts it
		// back.
		Assert.Null(GameObject.Find("PanelActive/Friend_List"));

		Click(shown.Find("Button").GetComponent<UIButtonMessage>());
		Assert.Null(GameObject.Find("FriendDetails"));
		Assert.NotNull(GameObject.Find("PanelActive/Friend_List"));
		Assert.Empty(Player.Errors);
	}
}
