/*
 * Tests the profile, inventory, achievement, avatar and token readers against staged replies.
 * Profile replies are comma-separated lines that begin with a tag such as USERDATA or UPDATEEXP.
 * Several of their fields are also written into PlayerPrefs, where other screens read them. A
 * reader object is reused for consecutive calls, each awaited with RunUntil. At the end the URLs
 * sent are compared in order. The guest and offline cases show requests being refused before
 * anything is sent, with the reason left in error.
 */
using Communication;
using SoccerData;
using UnityEngine;
using Xunit;
using static Stage;

public class DataProfileTests
{
	[Fact]
	public void ProfileIsFetchedAndKeptInPlayerPrefs()
	{
		Stage.Begin();
		// The fields after the tag are name, experience, coin, max juggling, level, the two
		// next-level experience values, win percentage, device registration, shirt, short, socks,
		// shoes, achievement count and max coin. The "-" win percentage is kept as a string.
		Stage.Write("personal_data.getuser.txt", "USERDATA,Ann,120,340,55,4,200,100,-,0,11,12,13,14,6,900");
		var profile = Add<Profile>();
		string error = null;
		profile.init("42", ref error);

		Assert.True(Stage.RunUntil(profile.isDone));
		Assert.Equal(("Ann", 120, 340, 55, 4), (profile.getUsername(), profile.getExperience(), profile.getCoin(), profile.getMaxJuggling(), profile.getLevel()));
		Assert.Equal((200, 100, "-", "0"), (profile.getCurrentExpNextLvl(), profile.getLastExpNextLvl(), profile.getWinPercentage(), profile.getDeviceReg()));
		Assert.Equal((11, 12, 13, 14, 900), (profile.getShirt(), profile.getShort(), profile.getSocks(), profile.getShoes(), profile.getMaxCoin()));
		// Only username, coin, achievement count and max coin are checked in PlayerPrefs here.
		Assert.Equal(("Ann", 340, 6, 900), (PlayerPrefs.GetString("username"), PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("acvnum"), PlayerPrefs.GetInt("maxcoin")));
		Assert.Contains(Api + "personal_data.php?userid=42&event=getuser", Stage.Sent(1));
	}

	[Fact]
	public void CoinsExperienceAndJuggleRecordReachTheServer()
	{
		Stage.Begin();
		// GETCOIN's value goes to the coin pref.
		Stage.Write("personal_data.getcoin.txt", "GETCOIN,250");
		// UPDATEEXP sets exp 315 and level 5 in prefs, and 400 and 300 as the next-level values.
		Stage.Write("personal_data.addexp.txt", "UPDATEEXP,315,5,400,300");
		Stage.Write("personal_data.setjug.txt", "OK");
		var profile = Add<Profile>();
		string error = null;

		profile.requestCoinNumber("42", ref error);
		Assert.True(Stage.RunUntil(profile.isDone));
		Assert.Equal(250, PlayerPrefs.GetInt("coin"));

		profile.storeAddExp("42", 15, ref error);
		Assert.True(Stage.RunUntil(profile.isDone));
		Assert.Equal((315, 5, 400, 300), (PlayerPrefs.GetInt("exp"), PlayerPrefs.GetInt("level"), profile.getCurrentExpNextLvl(), profile.getLastExpNextLvl()));

		profile.storeMaxJuggle("42", 37, ref error);
		Assert.True(Stage.RunUntil(profile.isDone));
		// OK replies leave error at null.
		Assert.Null(error);

		// A guest (id "0") sends nothing.
		profile.storeAddExp("0", 15, ref error);
		// The guest refusal is written to error at once. RunUntil with a limit of 1 then stays
		// false, because no reply is pending.
		Assert.Equal("Invalid userid parameter", error);
		Assert.False(Stage.RunUntil(profile.isDone, 1));
		// The last three URLs are still the earlier calls, which shows the guest call sent
		// nothing.
		Assert.Equal(new[] {
			Api + "personal_data.php?&userid=42&event=getcoin",
			Api + "personal_data.php?&userid=42&exp=15&event=addexp",
			Api + "personal_data.php?&userid=42&jug=37&event=setjug" }, Stage.Sent(3));
	}

	[Fact]
	public void CoinsInvitesRegistrationAndDeviceReachTheServer()
	{
		Stage.Begin();
		Stage.Write("personal_data.sendcoin.txt", "SENDCOINOK");
		Stage.Write("personal_data.invitenum.txt", "OK");
		// The reguser reply is id,name, and its id becomes the userid pref.
		Stage.Write("personal_data.reguser.txt", "42,Ann Lee");
		Stage.Write("personal_data.regdev.txt", "OK");
		var profile = Add<Profile>();
		string error = null;

		profile.sendCoin("42", "77", "30", ref error);
		Assert.True(Stage.RunUntil(profile.isDone));
		profile.stroreInvitationNum("42", "5", ref error);
		Assert.True(Stage.RunUntil(profile.isDone));
		// Registration is awaited with isComplete, not isDone. The expected URL escapes the space
		// as %20 and the @ as %40.
		profile.register("42", "Ann Lee", "ann@mail.example", ref error);
		Assert.True(Stage.RunUntil(profile.isComplete));
		Assert.Equal("42", PlayerPrefs.GetString("userid"));
		profile.registerDevice("42", "gcm-token", "android", ref error);
		Assert.True(Stage.RunUntil(profile.isDone));

		Assert.Null(error);
		Assert.Equal(new[] {
			Api + "personal_data.php?event=sendcoin&userid=42&frid=77&coins=30",
			Api + "personal_data.php?event=invitenum&userid=42&invnum=5",
			Api + "personal_data.php?event=reguser&userid=42&fbname=Ann%20Lee&email=ann%40mail.example",
			Api + "personal_data.php?event=regdev&dev=gcm-token&userid=42&type=android" }, Stage.Sent(4));
	}

	[Fact]
	public void InventoryIsFetchedAndOutfitAndPurchasesAreSent()
	{
		Stage.Begin();
		// GETINV records are team id, type and side.
		Stage.Write("items.getinv.txt", "GETINV;12,1,2;7,3,1");
		Stage.Write("personal_data.setavatar.txt", "OK");
		Stage.Write("items.buyinv.txt", "OK");
		var items = Add<Items>();
		string error = null;

		items.init("42", ref error);
		Assert.True(Stage.RunUntil(items.isDone));
		Assert.Equal(2, items.getSize());
		Assert.Equal((7, 3, 1), (items.getElementOf(1).getTeamID(), items.getElementOf(1).getType(), items.getElementOf(1).getSide()));

		items.setAvatar("42", "121", "122", "123", "124", ref error);
		Assert.True(Stage.RunUntil(items.isDone));
		// After the setAvatar reply the same Items object reports no records.
		Assert.Equal(0, items.getSize());
		items.purchase("42", "1212", "300", ref error);
		Assert.True(Stage.RunUntil(items.isDone));

		Assert.Equal(new[] {
			Api + "items.php?userid=42&event=getinv",
			Api + "personal_data.php?userid=42&top=121&bot=122&sok=123&sho=124&event=setavatar",
			Api + "items.php?userid=42&itemid=1212&price=300&event=buyinv" }, Stage.Sent(3));

		// A user who owns no kit yet: the tag and its separator, with no record.
		Stage.Write("items.getinv.txt", "GETINV;");
		items.init("42", ref error);
		Assert.True(Stage.RunUntil(items.isDone));
		Assert.Equal(0, items.getSize());
	}

	[Fact]
	public void AchievementsAreFetchedAndAFlagIsSet()
	{
		Stage.Begin();
		// The second field of the first record, "3", is kept as a string by getAchivementData.
		Stage.Write("achiev.show.txt", "GETACV;1,3;0,0");
		Stage.Write("achiev.txt", "OK");
		var achievements = Add<Achivements>();
		string error = null;

		achievements.init("42", ref error);
		Assert.True(Stage.RunUntil(achievements.isDone));
		Assert.Equal(2, achievements.getSize());
		var first = achievements.getElementOf(0);
		Assert.Equal((1, 1, "3"), (first.getAchivementID(), first.getFlag(), first.getAchivementData()));
		Assert.Equal(0, achievements.getElementOf(1).getFlag());

		achievements.setAhivementFlag("42", "7", ref error);
		Assert.True(Stage.RunUntil(achievements.isDone));
		// The flag request carries the achievement as itemid and has no event parameter.
		Assert.Equal(new[] { Api + "achiev.php?userid=42&event=show", Api + "achiev.php?userid=42&itemid=7" }, Stage.Sent(2));
	}

	[Fact]
	public void AvatarIsFetched()
	{
		Stage.Begin();
		// Fields in order: userid, skin, hair, shoes, pants, eye, brow, nose, mouth, jersey top,
		// bottom and socks.
		Stage.Write("avatar.txt", "42,skin2,hair3,shoe4,pants5,eye6,brow7,nose8,mouth9,top10,bottom11,sock12");
		var avatar = Add<Avatar>();
		string error = null;
		avatar.init("42", ref error);

		Assert.True(Stage.RunUntil(avatar.isDone));
		Assert.Equal(("42", "skin2", "shoe4", "mouth9", "top10", "sock12"), (avatar.getUserid(), avatar.getSkin(), avatar.getShoes(), avatar.getMouth(), avatar.getJerseyTop(), avatar.getSocks()));
		Assert.Contains(Api + "avatar.php?userid=42", Stage.Sent(1));
	}

	[Fact]
	public void TokenKeyIsRequestedAndVerified()
	{
		Stage.Begin();
		Stage.Write("token.txt", "k3y");
		var token = Add<TokenKeyCommunication>();
		string error = null;
		// The connection test says Undetermined until it is over (and a NAT status behind a router): the token is asked all the same.
		Network.connectionTestResult = ConnectionTesterStatus.Undetermined;

		token.requestTokenKey("42", ref error);
		Assert.True(Stage.RunUntil(token.isFinish));
		Assert.Equal("k3y", token.getTokenKey());
		token.verifyTokenKey("42", "k3y", ref error);
		Assert.True(Stage.RunUntil(token.isFinish));
		// After verification, error is the empty string, not null as in the other tests.
		Assert.Equal("", error);
		Assert.Equal(new[] { Api + "token.php?userid=42", Api + "token.php?userid=42&tokenkey=k3y" }, Stage.Sent(2));

		// Offline: nothing is sent.
		Network.connectionTestResult = ConnectionTesterStatus.Error;
		token.requestTokenKey("42", ref error);
		// The refusal is written at the call itself, with no wait.
		Assert.Equal("Cannot Connect to Server", error);
	}
}
