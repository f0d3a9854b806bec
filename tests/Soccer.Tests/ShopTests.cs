/*
 * Builds Main for a user at level 5 with 2 achievements and swaps Main's inventory for a few
 * hand-made items. It then builds by hand the slot, popup and panel objects that Backpack uses,
 * and runs one frame for Backpack's Start. The tests read each grid slot's message name and
 * parameter, click slots and tabs, and answer the popups through their OK button. They check how
 * an item's lock state decides whether its slot equips it or asks to unlock it, how the type and
 * league tabs filter the grid, and how a buyinv reply ends a purchase.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The kit shop (Backpack) on Main's inventory: unlock rules, equipping, tabs and buying a locked item.</summary>
public class ShopTests
{
	/// <summary>
	/// Every item costs 2500 coins and starts with its unlock flag false. Its texture and image
	/// names are built from its id, so equipping item 1022 shows "img1022".
	/// </summary>
	static InventoryDataArrange Item(string id, int type, int league, int level, int achievements) =>
		new InventoryDataArrange(id, type, league, "kit " + id, "tex" + id, level, achievements, 2500, false, "img" + id);

	/// <summary>The backpack panel as its prefab holds it, opened by a user at level 5 with 2 achievements.</summary>
	static (Backpack, Main) Open(params InventoryDataArrange[] items)
	{
		Stage.Begin();
		// These PlayerPrefs values are set before Main is built, so each item's requirements are
		// compared with level 5 and 2 achievements.
		PlayerPrefs.SetString("userid", "77");
		PlayerPrefs.SetInt("level", 5);
		PlayerPrefs.SetInt("acvnum", 2);
		var main = Scene.Build().GetComponent<Main>();
		Player.Run(1);
		main.InventoryList.Clear();   // in place of the catalogue Main built
		main.InventoryList.AddRange(items);

		// These are the templates the backpack copies: a grid slot with its icon and background,
		// and the two popups, whose copies are later found as "Prefab_PopUpWCallBack(Clone)" and
		// "Prefab_PopUpNotification(Clone)".
		var slot = Prefab.Make("Profile/Sub/Storage_Icon_Template");
		slot.AddComponent<UIButtonMessageWithParameter>();
		Prefab.Child<UISprite>(slot, "Icon");
		Prefab.Child(slot, "Background");
		Prefab.Make("Profile/UsedIconBackground");
		var popup = Prefab.Make("Shared/Prefab_PopUpWCallBack");
		var content = popup.AddComponent<PopUp_Content>();
		content.mOK_ButtonText = Prefab.Child<UILabel>(popup, "OK");
		content.mCANCEL_ButtonText = Prefab.Child<UILabel>(popup, "Cancel");
		var ok = Prefab.Child<UIButtonMessageWithParameter>(popup, "Option_1");
		// The OK button sends "clicked" to the popup itself, which is how Answer confirms each
		// question.
		ok.target = popup;
		ok.functionName = "clicked";
		Prefab.Child<UILabel>(popup, "Text_Notification");
		Prefab.Child<UILabel>(Prefab.Make("Shared/Prefab_PopUpNotification"), "Text_Notification");

		// Equipping looks up these four objects by name and sets the sprite under their Icon
		// child.
		foreach (var part in new[] { "Shirt", "Short", "Socks", "Shoes" })
			Prefab.Child<UISprite>(new GameObject(part), "Icon");
		var panel = new GameObject("PanelBackpack");
		var grid = Prefab.Child<UIGrid>(Prefab.Child(panel, "Inventory"), "UIGrid");
		var backpack = panel.AddComponent<Backpack>();
		backpack.mInventoryGrid = grid;
		// The inventory panel sits on the grid's parent, the Inventory object.
		backpack.mInventoryPanel = grid.transform.parent.gameObject.AddComponent<UIPanel>();
		backpack.mPanelGroupTeam = Prefab.Child<UIPanel>(panel, "GroupTeam");
		// Item tabs start on 2.ButtonShirt, index 1, and league tabs start on 1_Other, index 0.
		// This matches the shirt list that Start fills.
		backpack.mCheckTypeItem = Tabs(panel, 1, "1.ButtonSet", "2.ButtonShirt", "3.ButtonShort", "4.ButtonSocks", "5.ButtonShoes");
		backpack.mCheckTypeTeam = Tabs(panel, 0, "1_Other", "2_WorldCup", "3_EnglishLeague", "4_SpanishLeague", "5_ItalyLeague", "6_FranceLeague", "7_GermanLeague");
		Player.Frame();   // Start fills the shirt tab; the first Update names the tabs' messages
		return (backpack, main);
	}

	/// <summary>One radio group of checkboxes that report to the backpack, with one of them on.</summary>
	static UICheckbox[] Tabs(GameObject panel, int on, params string[] names)
	{
		var group = Prefab.Child(panel, "Group " + names[0]);
		var tabs = names.Select(name => Prefab.Child<UICheckbox>(group, name)).ToArray();
		foreach (var tab in tabs)
		{
			tab.eventReceiver = panel;
			tab.radioButtonRoot = group.transform;
		}
		// With a shared radio root, only this checkbox in the group starts on.
		tabs[on].isChecked = true;
		return tabs;
	}

	/// <summary>
	/// Slots are named by their position followed by "UIStorageSlot", so the first slot is
	/// "0UIStorageSlot" under the grid.
	/// </summary>
	static UIButtonMessageWithParameter Slot(Backpack backpack, int i) =>
		backpack.transform.Find("Inventory/UIGrid/" + i + "UIStorageSlot").GetComponent<UIButtonMessageWithParameter>();

	static string Icon(Component c) => c.transform.Find("Icon").GetComponent<UISprite>().spriteName;

	static string Text(string popup) => GameObject.Find(popup + "(Clone)").transform.Find("Text_Notification").GetComponent<UILabel>().text;

	static void Answer() => Prefab.Click(GameObject.Find("Prefab_PopUpWCallBack(Clone)").transform.Find("Option_1"));

	[Fact]
	public void ItemsUnlockByLevelAndAchievementsAndUnlockedOnesAreEquipped()
	{
		// An item unlocks only if it meets both its level and its achievement requirement, and -1
		// means no requirement. So 1012 stays locked on achievements even though its level is met.
		var (backpack, main) = Open(
			Item("1002", Main.ItemType.JerseyTop, 0, 3, -1),    // level 3 of 5: unlocked
			Item("1012", Main.ItemType.JerseyTop, 0, 3, 4),     // 4 achievements of 2: locked
			Item("1022", Main.ItemType.JerseyTop, 0, -1, -1),   // no requirement
			Item("1032", Main.ItemType.JerseyTop, 0, 6, -1),    // level 6: locked
			Item("1003", Main.ItemType.JerseyBottom, 0, -1, 2));
		Assert.Equal(new[] { true, false, true, false, true }, main.InventoryList.Select(item => item.GetUnlockItem()));
		// The shirt tab: unlocked slots equip, locked ones ask to unlock with the item's index.
		Assert.Equal(new[] { "ChangeJerseyTop", "ShowReqToUnlock", "ChangeJerseyTop", "ShowReqToUnlock" }, Enumerable.Range(0, 4).Select(i => Slot(backpack, i).functionName_target2));
		Assert.Equal(3, Slot(backpack, 3).intParameter);
		// A locked slot shows its Background object; slot 4 exists but stays hidden because this
		// tab holds only four shirts.
		Assert.True(Slot(backpack, 3).transform.Find("Background").gameObject.activeSelf);
		Assert.False(Slot(backpack, 4).gameObject.activeSelf);

		Prefab.Click(Slot(backpack, 2));
		Assert.Equal("1022", main.mShirtEquipedID);
		Assert.Equal("img1022", Icon(GameObject.Find("Shirt").transform));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TypeAndLeagueTabsReachTheirMessages()
	{
		var (backpack, _) = Open(
			Item("1002", Main.ItemType.JerseyTop, 0, -1, -1),
			Item("2002", Main.ItemType.JerseyTop, 2, -1, -1),
			Item("1003", Main.ItemType.JerseyBottom, 0, -1, -1),
			Item("1001", Main.ItemType.ClubSet, 0, -1, -1));   // a club set in the list doesn't stop the start
		Assert.Equal("img1002", Icon(Slot(backpack, 0)));

		Prefab.Click(backpack.mCheckTypeTeam[2]);   // 3_EnglishLeague: LeagueChange reads UICheckbox.current
		Assert.Equal("img2002", Icon(Slot(backpack, 0)));
		Assert.False(Slot(backpack, 1).gameObject.activeSelf);
		// Switching league also moves the team panel's clip range, here to x 340.
		Assert.Equal(340, backpack.mPanelGroupTeam.clipRange.x);

		// The league goes back to 1_Other before shorts are chosen, so the league-0 bottom item is
		// the one shown.
		Prefab.Click(backpack.mCheckTypeTeam[0]);
		Prefab.Click(backpack.mCheckTypeItem[2]);   // 3.ButtonShort
		Assert.Equal("img1003", Icon(Slot(backpack, 0)));
		Assert.Equal("ChangeJerseyBottom", Slot(backpack, 0).functionName_target2);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ALockedItemIsBoughtThroughTheServerStandIn()
	{
		var (backpack, main) = Open(Item("1002", Main.ItemType.JerseyTop, 0, 9, -1));
		// The buyinv reply is read from this file; the first attempt gets NOTENOUGHCOIN, so the
		// item stays locked.
		Stage.Write("items.buyinv.txt", "NOTENOUGHCOIN");
		Prefab.Click(Slot(backpack, 0));
		// The requirement text shows the item's numbers as they are, -1 included.
		Assert.Equal("Level 9 and -1 achievements are required to unlock this item!", Text("Prefab_PopUpWCallBack"));
		Answer();   // Buy
		Assert.Equal("Do you want to spend [FFD700]2500[-] coins to buy this item", Text("Prefab_PopUpWCallBack"));
		Answer();   // the confirmation starts the coroutine that sends buyinv
		Assert.True(Stage.RunUntil(() => GameObject.Find("Prefab_PopUpNotification(Clone)") != null));
		Assert.Equal("You don't have enough coin to buy this item.", Text("Prefab_PopUpNotification"));
		Assert.False(main.InventoryList[0].GetUnlockItem());
		// The request carries the user id from PlayerPrefs and the item's id and price.
		Stage.Sent("GET http://game-server.example/speedscore/items.php?userid=77&itemid=1002&price=2500&event=buyinv");

		// The second attempt gets OK, which unlocks the item and rebuilds the tab so that the slot
		// now equips.
		Stage.Write("items.buyinv.txt", "OK");
		Prefab.Click(Slot(backpack, 0));
		Answer();
		Answer();
		Assert.True(Stage.RunUntil(() => main.InventoryList[0].GetUnlockItem()));
		Assert.Equal("ChangeJerseyTop", Slot(backpack, 0).functionName_target2);   // the tab is shown again
		Assert.Empty(Player.Errors);
	}
}
