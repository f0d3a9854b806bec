/*
 * Builds Main for a stored user id with prepared getuser, team and inventory replies and runs it.
 * It checks the coin header, the team list with SS_Club added after the two listed teams, the
 * unlocked kit item 902, the saved TeamData.txt and the getuser request.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StoredUserStartsWithHeaderCoinsTeamsAndUnlockedKit()
	{
		Stage.Begin();
		Stage.Write("personal_data.getuser.txt", "USERDATA,Sample Player,250,1500,42,3,300,200,55,1,902,903,904,999905,4,2000");
		Stage.Write("teams.txt", "9,Arsenal,England;6,Liverpool,England");
		Stage.Write("items.getinv.txt", "GETINV;9,2,0");
		PlayerPrefs.SetString("userid", "1001");
		PlayerPrefs.SetInt("coin", 1500);

		var main = Scene.Build().GetComponent<Main>();
		Player.Run(3);

		Assert.Empty(Player.Errors);
		Assert.Equal("1500", main.mHeaderCoin.GetComponent<UILabel>().text);
		Assert.Equal(new[] { "Arsenal", "Liverpool", "SS_Club" }, main.TeamDataList.Select(team => team.GetName()));
		Assert.Contains(main.InventoryList, item => item.GetItemID() == "902" && item.GetUnlockItem());
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "TeamData.txt")));
		Stage.Sent(Stage.Api + "personal_data.php?userid=1001&event=getuser");
	}
}
