/*
 * Tests the profile screen: sign-in, the stats labels and progress bar, saving juggle runs, the
 * avatar editor, socks textures, invites, achievements, and the stats and turn buttons. Screen
 * builds Main and the named objects before it instantiates the profile prefab, so they already
 * exist when the screen starts on the next frame. Sign-in answers come from FACEBOOK_USER and
 * FACEBOOK_FRIENDS, and plug-in calls are read from the captured console. Dispose restores the
 * console and clears FACEBOOK_USER.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The profile screen (Profile_Created) on the active panel, with the plain objects it finds by name: sign-in, stats, juggling record, invites.</summary>
public class ProfileScreenTests : IDisposable
{
	/// <summary>
	/// The assertions read these fields: the name; then 175, 340, 55 and 4 as exp, coins, best
	/// juggle and level; 250 and 100 as the level's bounds; 60 as the win percentage; and 11 to 14
	/// as the kit ids.
	/// </summary>
	const string Ann = "USERDATA,Ann,175,340,55,4,250,100,60,1,11,12,13,14,6,900";
	readonly TextWriter stdout = Console.Out;
	readonly StringWriter log = new StringWriter();

	public ProfileScreenTests() { Console.SetOut(log); }
	public void Dispose() { Console.SetOut(stdout); Environment.SetEnvironmentVariable("FACEBOOK_USER", null); }

	/// <summary>Main on "Anchor", the objects the screen finds, then the profile prefab opened by SwitchScene; the screen starts with the next frame.</summary>
	static Profile_Created Screen(out Main main)
	{
		main = Scene.Build().GetComponent<Main>();
		var stats = new GameObject("StatsContent");
		foreach (var name in new[] { "LabelCoinValue", "LabelExpValue", "LabelLevelValue", "LabelMaxJugglingValue", "LabelNickValue", "LabelWinPercValue" })
			Child<UILabel>(stats, name);
		Child<UISlider>(stats, "Progress Bar");
		new GameObject("Panel_Soccer_Ball").AddComponent<UISprite>();
		var prefab = Make("Profile/PrefabProfile_Object");
		prefab.AddComponent<Juggling_Stuff>().enabled = false;   // the juggling game itself is not run here
		var screen = prefab.AddComponent<Profile_Created>();
		screen.mFacebookText = Child<UILabel>(prefab, "LabelFacebook");
		screen.TextAnim = Child<NumberAnimation>(prefab, "JuggleCount");
		screen.mProfileMain = Child(prefab, "ProfileMain");
		screen.mProfileEdit = Child(prefab, "ProfileEdit");
		// This frame lets Main finish starting before the profile scene is switched in.
		Player.Frame();
		main.SwitchScene(SceneName.SCENE_PROFILE);
		return main.mActiveObject.GetComponent<Profile_Created>();
	}

	[Fact]
	public void SignInFromAFreshStartKeepsTheUserIdAndLoadsTheirProfileAndOwnedKit()
	{
		Stage.Begin();
		Stage.Write("personal_data.reguser.txt", "42");
		Stage.Write("personal_data.getuser.txt", Ann);
		Stage.Write("teams.txt", "9,Arsenal,England");
		Stage.Write("items.getinv.txt", "GETINV;9,2,0");
		var screen = Screen(out var main);
		Player.Frame();
		Assert.Equal("Sign UP / Log in", screen.mFacebookText.text);

		// FACEBOOK_USER is still unset here, so userid stays "0" and no reguser request goes out.
		screen.SendMessage("LoginFB");   // no user signs in: cancelled
		Player.Run(1);
		Assert.Equal("0", PlayerPrefs.GetString("userid"));

		Environment.SetEnvironmentVariable("FACEBOOK_USER", "Ann");
		screen.SendMessage("LoginFB");
		Assert.True(Stage.RunUntil(() => Text("LabelCoinValue") == "340"));
		Assert.Equal("42", PlayerPrefs.GetString("userid"));
		// The reguser reply "42" becomes the stored userid, and the getuser and getinv requests
		// then use it.
		Sent(Api + "personal_data.php?event=reguser&userid=Ann&fbname=Ann&email=");
		Assert.Single(Requests, request => request.Contains("event=reguser"));   // none for the cancelled sign-in
		Assert.True(Stage.RunUntil(() => main.InventoryList.Any(item => item.GetItemID() == "902" && item.GetUnlockItem())));
		Sent(Api + "items.php?userid=42&event=getinv");
		Sent("personal_data.php?userid=42&event=getuser", 2);   // the screen's and Main's
		// Progress within the level: (175 - 100) of (250 - 100).
		Assert.Equal(("Ann", "4", "55", "75 / 150", "60 %"), (Text("LabelNickValue"), Text("LabelLevelValue"), Text("LabelMaxJugglingValue"), Text("LabelExpValue"), Text("LabelWinPercValue")));
		// 75 / 150 = 0.5, so the bar is half full.
		Assert.Equal(0.5f, GameObject.Find("Progress Bar").GetComponent<UISlider>().sliderValue);
		Assert.Equal(("11", "12", "13", "14"), (main.mShirtEquipedID, main.mShortEquipedID, main.mSocksEquipedID, main.mShoesEquipedID));
		// Loading the profile alone does not play LevelUp.
		Assert.False(GameObject.Find("Boy_Model").animation.IsPlaying("LevelUp"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AJuggleRunSavesItsCountKeepsTheBestAndALevelGainedMeanwhilePlaysLevelUp()
	{
		Stage.Begin();
		Stage.Write("personal_data.getuser.txt", Ann);
		Stage.Write("personal_data.setjug.txt", "OK");
		PlayerPrefs.SetString("userid", "42");
		var screen = Screen(out _);
		var boy = GameObject.Find("Boy_Model").animation;
		Assert.True(Stage.RunUntil(() => Text("LabelCoinValue") == "340"));

		PlayerPrefs.SetInt("level", 5);   // as Main's experience reply (UPDATEEXP) leaves it
		screen.mJugglingCount = 60;
		screen.isJuggling = true;   // the ball has stopped: the run is over
		Player.Frame();
		// 60 beats the record's 55, so both the label and the stored best become 60.
		Assert.Equal(("60", 60), (Text("LabelMaxJugglingValue"), PlayerPrefs.GetInt("maxjuggle")));
		// The stored level 5 is above the record's 4, and the model plays LevelUp.
		Assert.True(Stage.RunUntil(() => boy.IsPlaying("LevelUp")));
		Sent(Api + "personal_data.php?&userid=42&jug=60&event=setjug");

		screen.mJugglingCount = 20;
		screen.isJuggling = true;
		Player.Frame();
		// 20 is below the best of 60, so the best stays, yet the run is still sent.
		Assert.Equal(60, PlayerPrefs.GetInt("maxjuggle"));
		Sent(Api + "personal_data.php?&userid=42&jug=20&event=setjug");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheAvatarEditorLetsTheModelSpinAndBackSavesTheKit()
	{
		Stage.Begin();
		Stage.Write("personal_data.getuser.txt", Ann);
		PlayerPrefs.SetString("userid", "42");
		var screen = Screen(out var main);
		Make("Profile/PanelBackpack");
		Assert.True(Stage.RunUntil(() => Text("LabelCoinValue") == "340"));

		screen.SendMessage("showInventory");   // the edit button
		Assert.True(Stage.RunUntil(() => GameObject.Find("PanelBackpack") != null));
		// The edit button opens the backpack panel and starts the spin. The back arrow undoes both
		// and sends the kit ids 11 to 14 with setavatar.
		Assert.Equal((SceneName.SCENE_EDIT_AVATAR, true), (main.mActiveScene, main.SpinModel.enabled));
		main.DisplaySidebar();   // the header's back arrow
		Assert.Equal((SceneName.SCENE_PROFILE, false), (main.mActiveScene, main.SpinModel.enabled));
		Assert.Null(GameObject.Find("PanelBackpack"));
		Sent(Api + "personal_data.php?userid=42&top=11&bot=12&sok=13&sho=14&event=setavatar");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheProfilesSocksAreWornWithTheirOwnTexture()
	{
		Stage.Begin();
		Stage.Write("personal_data.getuser.txt", Ann.Replace(",13,", ",91914,"));   // nation 19's away socks
		PlayerPrefs.SetString("userid", "42");
		Resources.assets["Material_Image/ecuador_home_socks"] = new Texture2D(4, 4);
		var away = new Texture2D(4, 4);
		Resources.assets["Material_Image/ecuador_away_socks"] = away;
		Screen(out var main);
		Assert.True(Stage.RunUntil(() => main.Socks_Material.mainTexture == away));   // applied again each frame once the profile is in
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ASignedInUserInvitesThroughThePickerAndTheCountIsStored()
	{
		Stage.Begin();
		Stage.Write("personal_data.invitenum.txt", "OK");
		PlayerPrefs.SetString("userid", "42");
		var screen = Screen(out _);
		Player.Frame();
		// A signed-in user sees the invite label instead of the sign-up one.
		Assert.Equal("Invite Friends", screen.mFacebookText.text);

		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "1001,1002:Bob");
		screen.SendMessage("LoginFB");
		// The variable is cleared at once, so only this LoginFB sees the picker answer. The two
		// ids go to InviteFriends, and their count, 2, is sent.
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null);
		Player.Frame();   // the picker answers
		Assert.Contains("FacebookSNS.InviteFriends [1001,1002]", log.ToString());
		Sent(Api + "personal_data.php?event=invitenum&userid=42&invnum=2");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ClosingAchievementsGivesTheProfileItsSidebarButtonBack()
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "42");
		var screen = Screen(out var main);
		Child<UIButtonMessage>(Make("Profile/Panel_Achievements"), "ButtonClose");
		Player.Frame();

		screen.SendMessage("showAchievements");
		Assert.Equal(SceneName.SCENE_ACHIEVEMENT, main.mActiveScene);
		// The sidebar button is hidden while the achievements show. Closing them returns to the
		// profile scene, shows the button again and removes the panel.
		Assert.False(main.SidebarIcon.gameObject.activeSelf);
		Click(GameObject.Find("Panel_Achievements/ButtonClose").GetComponent<UIButtonMessage>());
		Assert.Equal(SceneName.SCENE_PROFILE, main.mActiveScene);
		Assert.True(main.SidebarIcon.gameObject.activeSelf);
		Assert.Null(GameObject.Find("Panel_Achievements"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheStatsButtonSlidesThePanelUpAndBackAndTheArrowsTurnTheModel()
	{
		Stage.Begin();
		var screen = Screen(out _);
		var stats = GameObject.Find("StatsContent");
		var button = new GameObject("ButtonStats").AddComponent<ShowStats>();
		Player.Frame();

		button.SendMessage("Clicked");
		// 1.1 s lets each slide finish: up to y 0.55, then back to 0.
		Player.Run(1.1f);
		Assert.Equal(0.55f, stats.transform.position.y, 3);
		button.SendMessage("Clicked");
		Player.Run(1.1f);
		Assert.Equal(0f, stats.transform.position.y, 3);

		screen.SendMessage("RotateLeft");
		// In 0.3 s the model turns 20 degrees and the ball 5.
		Player.Run(0.3f);
		Assert.Equal(20f, GameObject.Find("Boy_Model").transform.localRotation.eulerAngles.y, 1);
		Assert.Equal(5f, GameObject.Find("Ball_Model").transform.localRotation.eulerAngles.y, 1);
		Assert.Empty(Player.Errors);
	}
}
