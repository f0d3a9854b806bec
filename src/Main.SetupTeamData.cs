/*
 * Turns the team list in mTeams into TeamData records in TeamDataList, then appends one default
 * club and saves everything with SaveData. For each mTeams element, SetupTeamData copies the ID
 * and name. It then walks a long else-if chain of exact string comparisons on the ID to choose a
 * logo filename. For a smaller set of clubs, that branch also fills the shirt, shorts and socks
 * slots with Home and Away InventoryData items, priced through calculate_ShirtPrice,
 * calculate_ShortPrice and calculate_SocksPrice. The default club follows, with free base pieces
 * and a boots series priced through calculate_ShoesPrice. mTeams must be filled before the call,
 * and SaveData runs only after TeamDataList holds every new entry.
 */
using System;
using UnityEngine;

public partial class Main : MonoBehaviour
{
	/// <summary>
	/// Builds one TeamData per entry in mTeams, gives it a crest filename and, for the clubs
	/// matched below, home and away kit items. It then appends a default club that holds the base
	/// kit and the boots series, and saves. Nothing here empties TeamDataList first, so each call
	/// appends another full set of clubs.
	/// </summary>
	public void SetupTeamData()
	{
		// One TeamData is created and added per element, in mTeams order, so TeamDataList follows
		// that order. An empty mTeams leaves only the default club added after the loop.
		for (int i = 0; i < mTeams.getSize(); i++)
		{
			// A fresh TeamData per element means kit lists cleared below belong only to this club.
			TeamData teamData = new TeamData();
			// The ID is copied as a string, and every branch below matches on it as a string.
			teamData.SetID(mTeams.getElementOf(i).getTeamid());
			// Each element's ID and name are copied before any branch runs, so every club carries
			// both, matched or not. The branches below call getElementOf(i).getTeamid() again for
			// every comparison instead of keeping the ID in a local. An ID tested late in the
			// chain, such as "155", is therefore fetched once per branch it passes. A null ID
			// would throw at the first CompareTo, before this element is added to TeamDataList.
			teamData.SetName(mTeams.getElementOf(i).getTeamName());
			// Team IDs are matched as exact ordinal strings. A padded or otherwise different
			// spelling of the same number, such as "045", falls through every branch and keeps
			// only its ID and name. The first matching branch wins, so an ID listed twice would
			// only ever use its first branch.
			if (mTeams.getElementOf(i).getTeamid().CompareTo("45") == 0)
			{
				// Logo filenames are used as given; they differ in naming style from club to club,
				// so new entries must match the asset name exactly.
				teamData.GetLogo().SetFilename("150px-Aberdeen_FC_logo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("46") == 0)
			{
				// ID "46" reaches this branch only after failing the "45" test above. A logo-only
				// branch like this one sets nothing but the logo filename. The club keeps whatever
				// inventory a new TeamData starts with, and this method never calls
				// SetInventoryTypeUsed on it.
				teamData.GetLogo().SetFilename("150px-StJohnstoneFC_crest");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("47") == 0)
			{
				// Each logo string is passed to SetFilename exactly as written, with no extension
				// or path added in this method. The text must therefore equal the asset's name
				// character for character, including case and spaces.
				teamData.GetLogo().SetFilename("Motherwell_FC_logo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("48") == 0)
			{
				// This first run of IDs covers 45 to 56 with gaps. No branch anywhere in the chain
				// tests "49" or "55", so a team with either ID would fail every comparison and
				// reach TeamDataList with only its ID and name.
				teamData.GetLogo().SetFilename("180px-Inverness_Caledonian_Thistle");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("50") == 0)
			{
				// Each branch sets the logo once, and nothing later in this method overwrites it.
				// The filename chosen here is the club's logo filename when SaveData runs at the
				// end.
				teamData.GetLogo().SetFilename("200px-Heart_of_Midlothian_FC");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("51") == 0)
			{
				teamData.GetLogo().SetFilename("200px-Dundee_United_FC_logo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("52") == 0)
			{
				// Branch order decides only how many comparisons run before a match, never which
				// branch matches, because each test needs the whole ID string to be equal. Moving
				// this branch elsewhere in the chain would not change the result for ID "52".
				teamData.GetLogo().SetFilename("KilmarnockLogo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("53") == 0)
			{
				teamData.GetLogo().SetFilename("150px-Hibernian_FC");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("54") == 0)
			{
				teamData.GetLogo().SetFilename("Celtic");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("56") == 0)
			{
				teamData.GetLogo().SetFilename("200px-St_Mirren_FC");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("360") == 0)
			{
				// The chain compares text, not numbers, so "360" sits between "56" and "561" only
				// by position. An ID with any extra character, such as a trailing space, would
				// fail this test and every other one.
				teamData.GetLogo().SetFilename("150px-Ross_County_FC");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("561") == 0)
			{
				// Although "561" begins with "56", CompareTo returns zero only when the two
				// strings are equal. ID "56" stops at its own branch above, and ID "561" fails
				// that test and arrives here. A shared prefix never causes a match in this chain.
				teamData.GetLogo().SetFilename("200px-Partick_Thistle_FC");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("9") == 0)
			{
				// Clubs with a branch like this one get kit on top of a logo; all other clubs only
				// get a logo.
				teamData.GetLogo().SetFilename("arsenal");
				// Every club with kit is given the same inventory type value before any kit list
				// is filled.
				teamData.SetInventoryTypeUsed(7);
				// Each kit slot is filled only when the inventory returns a container for it. If
				// it returns null, that slot gets no items and no error is raised.
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					// Clear runs only when GetListData returns a list. If it returns null, Clear
					// is skipped but the two AddData calls below still run on the same slot
					// container, so AddData alone decides what happens to those items.
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						// The list is cleared before adding, so this club's slot ends up holding
						// exactly the items added here, Home first and then Away.
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					// Each piece gets its own new InventoryData, so the Home and Away entries
					// never share an object. Changing one after setup leaves the other as it was.
					InventoryData inventoryData = new InventoryData();
					// Club kit items are named only "Home" or "Away". The club is known by the
					// TeamData that owns the slot, so every kit club reuses the same two names. A
					// name by itself cannot tell which club an item belongs to.
					inventoryData.SetName("Home");
					// For this club the icon string holds the club word, home or away, the piece
					// word and a "_tb" suffix. The shirt material holds only the club word and
					// home or away, while the shorts and socks materials below add the piece word
					// after it.
					inventoryData.SetIconFilename("arsenal_home_shirt_tb");
					inventoryData.SetTextureMaterial("arsenal home");
					// League type 2 is set on every item of the five clubs with IDs 9, 6, 15, 17
					// and 18. Other kit clubs use 3, 4, 5 or 6, and the default club's pieces use
					// 0. The value is written on each item, not taken from the TeamData.
					inventoryData.SetLeagueType(2);
					// Level, achievement and price all come from one tier number per club. For
					// this club it is 16 on every piece, so the same figure must be changed in all
					// six items to keep them in step.
					inventoryData.SetReqLevelToUnlock(16);
					// The achievement requirement is set on its own and does not follow from the
					// level. This club pairs level 16 with 5 achievements, while the club with ID
					// 71 pairs the same level 16 with 9.
					inventoryData.SetReqAchievementToUnlock(5);
					// The coin price is derived from the required level, not stored directly.
					// Shirts use calculate_ShirtPrice, shorts calculate_ShortPrice and socks
					// calculate_SocksPrice, so the same level can give different prices per piece.
					inventoryData.SetReqCoinsToUnlock(calculate_ShirtPrice(16));
					// GetInventoryType is called again here rather than reused from the null
					// check. The Home shirt lands in the list cleared above only if each call for
					// IT_JERSEY_TOP returns the same container for this TeamData.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData);
					// The Away shirt repeats every Home value except the name, icon and material.
					// A change to league type, level, achievements or price on one item has to be
					// copied to the other to keep the pair matched.
					InventoryData inventoryData2 = new InventoryData();
					inventoryData2.SetName("Away");
					inventoryData2.SetIconFilename("arsenal_away_shirt_tb");
					inventoryData2.SetTextureMaterial("arsenal away");
					inventoryData2.SetLeagueType(2);
					inventoryData2.SetReqLevelToUnlock(16);
					inventoryData2.SetReqAchievementToUnlock(5);
					// Both shirts pass 16 to calculate_ShirtPrice. For any result of that
					// function, the Home and Away shirts cost the same number of coins.
					inventoryData2.SetReqCoinsToUnlock(calculate_ShirtPrice(16));
					// When the list was cleared above, the shirt slot now holds exactly two
					// entries, in the order AddData was called: index 0 is Home and index 1 is
					// Away.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData2);
				}
				// Shorts follow the same clear-then-add pattern as shirts, with the short price
				// function.
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						// This Clear empties only the shorts list of this TeamData. The shirt
						// entries just added to IT_JERSEY_TOP are in a different slot and stay in
						// place.
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData3 = new InventoryData();
					inventoryData3.SetName("Home");
					inventoryData3.SetIconFilename("arsenal_home_short_tb");
					// The shorts material puts the piece word after home or away, while the club
					// with ID 15 puts it before. A block copied from one club to another needs
					// every material string checked against the real asset names.
					inventoryData3.SetTextureMaterial("arsenal home short");
					inventoryData3.SetLeagueType(2);
					inventoryData3.SetReqLevelToUnlock(16);
					inventoryData3.SetReqAchievementToUnlock(5);
					// Shorts are priced by calculate_ShortPrice(16), not by the shirt function. At
					// one tier, this club's shirts, shorts and socks can each have a different
					// price even though all three share level 16.
					inventoryData3.SetReqCoinsToUnlock(calculate_ShortPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData3);
					InventoryData inventoryData4 = new InventoryData();
					inventoryData4.SetName("Away");
					inventoryData4.SetIconFilename("arsenal_away_short_tb");
					inventoryData4.SetTextureMaterial("arsenal away short");
					inventoryData4.SetLeagueType(2);
					inventoryData4.SetReqLevelToUnlock(16);
					inventoryData4.SetReqAchievementToUnlock(5);
					inventoryData4.SetReqCoinsToUnlock(calculate_ShortPrice(16));
					// After this call the shorts slot holds Home at index 0 and Away at index 1,
					// matching the shirt slot.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData4);
				}
				// Socks follow the same pattern, with the sock price function.
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData5 = new InventoryData();
					inventoryData5.SetName("Home");
					inventoryData5.SetIconFilename("arsenal_home_socks_tb");
					inventoryData5.SetTextureMaterial("arsenal home socks");
					inventoryData5.SetLeagueType(2);
					inventoryData5.SetReqLevelToUnlock(16);
					inventoryData5.SetReqAchievementToUnlock(5);
					// For this club every piece has level 16, so the six prices are
					// calculate_ShirtPrice(16) twice, calculate_ShortPrice(16) twice and
					// calculate_SocksPrice(16) twice. There is one call per item, even where the
					// result repeats.
					inventoryData5.SetReqCoinsToUnlock(calculate_SocksPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData5);
					InventoryData inventoryData6 = new InventoryData();
					inventoryData6.SetName("Away");
					inventoryData6.SetIconFilename("arsenal_away_socks_tb");
					inventoryData6.SetTextureMaterial("arsenal away socks");
					inventoryData6.SetLeagueType(2);
					inventoryData6.SetReqLevelToUnlock(16);
					inventoryData6.SetReqAchievementToUnlock(5);
					inventoryData6.SetReqCoinsToUnlock(calculate_SocksPrice(16));
					// With all three containers present, ID 9 ends with six kit items: two shirts,
					// two shorts and two socks. Any slot whose container was null would be missing
					// from that count.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData6);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("4") == 0)
			{
				// Single-digit IDs are spread through the chain, and "9" is tested before "4". A
				// two-digit ID beginning with 4, such as "41", fails this exact comparison and
				// carries on down the chain to its own branch.
				teamData.GetLogo().SetFilename("fulham");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("5") == 0)
			{
				// Only kit clubs and the default club have SetInventoryTypeUsed called in this
				// method. For a logo-only club such as this one, that value stays as the
				// constructor left it.
				teamData.GetLogo().SetFilename("aston villa");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("6") == 0)
			{
				// This club's pieces all use level 13 with 4 achievements.
				teamData.GetLogo().SetFilename("livo");
				// Every kit club passes 7 here before filling its slots. A new kit club added to
				// the chain would use the same call unless it is meant to carry a different value.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData7 = new InventoryData();
					inventoryData7.SetName("Home");
					// Icons for this club end in "_tb", like the other league type 2 clubs. The
					// suffix is part of the filename string, so it must match the icon asset
					// exactly.
					inventoryData7.SetIconFilename("livo_home_shirt_tb");
					inventoryData7.SetTextureMaterial("livo home");
					inventoryData7.SetLeagueType(2);
					// Level 13 feeds both the requirement and the price call. Raising this club's
					// tier to 14 would mean changing the level and the price argument on all six
					// items. The achievement count would also change if it is meant to follow the
					// tier.
					inventoryData7.SetReqLevelToUnlock(13);
					inventoryData7.SetReqAchievementToUnlock(4);
					inventoryData7.SetReqCoinsToUnlock(calculate_ShirtPrice(13));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData7);
					InventoryData inventoryData8 = new InventoryData();
					inventoryData8.SetName("Away");
					inventoryData8.SetIconFilename("livo_away_shirt_tb");
					inventoryData8.SetTextureMaterial("livo away");
					inventoryData8.SetLeagueType(2);
					inventoryData8.SetReqLevelToUnlock(13);
					inventoryData8.SetReqAchievementToUnlock(4);
					inventoryData8.SetReqCoinsToUnlock(calculate_ShirtPrice(13));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData8);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData9 = new InventoryData();
					inventoryData9.SetName("Home");
					inventoryData9.SetIconFilename("livo_home_short_tb");
					// As with ID 9, the material keeps home or away before the piece word. The
					// club with ID 15 below reverses that order.
					inventoryData9.SetTextureMaterial("livo home short");
					inventoryData9.SetLeagueType(2);
					inventoryData9.SetReqLevelToUnlock(13);
					inventoryData9.SetReqAchievementToUnlock(4);
					inventoryData9.SetReqCoinsToUnlock(calculate_ShortPrice(13));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData9);
					InventoryData inventoryData10 = new InventoryData();
					inventoryData10.SetName("Away");
					inventoryData10.SetIconFilename("livo_away_short_tb");
					inventoryData10.SetTextureMaterial("livo away short");
					inventoryData10.SetLeagueType(2);
					inventoryData10.SetReqLevelToUnlock(13);
					inventoryData10.SetReqAchievementToUnlock(4);
					inventoryData10.SetReqCoinsToUnlock(calculate_ShortPrice(13));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData10);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData11 = new InventoryData();
					inventoryData11.SetName("Home");
					inventoryData11.SetIconFilename("livo_home_socks_tb");
					inventoryData11.SetTextureMaterial("livo home socks");
					inventoryData11.SetLeagueType(2);
					inventoryData11.SetReqLevelToUnlock(13);
					inventoryData11.SetReqAchievementToUnlock(4);
					// Socks use calculate_SocksPrice(13). Together with the shirt and shorts
					// calls, this club's six prices take at most three distinct values, each used
					// twice.
					inventoryData11.SetReqCoinsToUnlock(calculate_SocksPrice(13));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData11);
					InventoryData inventoryData12 = new InventoryData();
					inventoryData12.SetName("Away");
					inventoryData12.SetIconFilename("livo_away_socks_tb");
					inventoryData12.SetTextureMaterial("livo away socks");
					inventoryData12.SetLeagueType(2);
					inventoryData12.SetReqLevelToUnlock(13);
					inventoryData12.SetReqAchievementToUnlock(4);
					inventoryData12.SetReqCoinsToUnlock(calculate_SocksPrice(13));
					// This Away socks entry is the last kit item for ID 6. Each of its three slots
					// now holds a Home item at index 0 and an Away item at index 1.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData12);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("7") == 0)
			{
				// Logo-only branches resume here. These clubs carry no kit, so this method does
				// not clear or fill any of their slots.
				teamData.GetLogo().SetFilename("sunderland");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("8") == 0)
			{
				teamData.GetLogo().SetFilename("newcastle");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("13") == 0)
			{
				teamData.GetLogo().SetFilename("norwich");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("14") == 0)
			{
				teamData.GetLogo().SetFilename("stoke");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("15") == 0)
			{
				// This club's pieces use level 15 with 6 achievements. The texture names here put
				// the piece before home/away ("chelsea short home"), unlike some other clubs, and
				// must match the material names as written.
				teamData.GetLogo().SetFilename("chelsea");
				// ID 15 is one of the five league type 2 kit clubs and, like every kit club, sets
				// inventory type 7 first.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData13 = new InventoryData();
					inventoryData13.SetName("Home");
					inventoryData13.SetIconFilename("chelsea_home_shirt_tb");
					inventoryData13.SetTextureMaterial("chelsea home");
					inventoryData13.SetLeagueType(2);
					inventoryData13.SetReqLevelToUnlock(15);
					inventoryData13.SetReqAchievementToUnlock(6);
					// Both shirts call calculate_ShirtPrice(15), the same argument used for the
					// shirts of the clubs with IDs 75 and 131. Those three clubs' shirts cost the
					// same coins, whatever that function returns.
					inventoryData13.SetReqCoinsToUnlock(calculate_ShirtPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData13);
					InventoryData inventoryData14 = new InventoryData();
					inventoryData14.SetName("Away");
					inventoryData14.SetIconFilename("chelsea_away_shirt_tb");
					inventoryData14.SetTextureMaterial("chelsea away");
					inventoryData14.SetLeagueType(2);
					inventoryData14.SetReqLevelToUnlock(15);
					inventoryData14.SetReqAchievementToUnlock(6);
					inventoryData14.SetReqCoinsToUnlock(calculate_ShirtPrice(15));
					// The shirt materials here put home or away straight after the club word, as
					// other clubs do. Only the shorts and socks materials below switch the order.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData14);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData15 = new InventoryData();
					inventoryData15.SetName("Home");
					inventoryData15.SetIconFilename("chelsea_home_short_tb");
					inventoryData15.SetTextureMaterial("chelsea short home");
					inventoryData15.SetLeagueType(2);
					inventoryData15.SetReqLevelToUnlock(15);
					inventoryData15.SetReqAchievementToUnlock(6);
					inventoryData15.SetReqCoinsToUnlock(calculate_ShortPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData15);
					InventoryData inventoryData16 = new InventoryData();
					inventoryData16.SetName("Away");
					inventoryData16.SetIconFilename("chelsea_away_short_tb");
					inventoryData16.SetTextureMaterial("chelsea short away");
					inventoryData16.SetLeagueType(2);
					inventoryData16.SetReqLevelToUnlock(15);
					inventoryData16.SetReqAchievementToUnlock(6);
					inventoryData16.SetReqCoinsToUnlock(calculate_ShortPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData16);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData17 = new InventoryData();
					inventoryData17.SetName("Home");
					inventoryData17.SetIconFilename("chelsea_home_socks_tb");
					inventoryData17.SetTextureMaterial("chelsea socks home");
					inventoryData17.SetLeagueType(2);
					inventoryData17.SetReqLevelToUnlock(15);
					inventoryData17.SetReqAchievementToUnlock(6);
					inventoryData17.SetReqCoinsToUnlock(calculate_SocksPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData17);
					InventoryData inventoryData18 = new InventoryData();
					inventoryData18.SetName("Away");
					inventoryData18.SetIconFilename("chelsea_away_socks_tb");
					inventoryData18.SetTextureMaterial("chelsea socks away");
					inventoryData18.SetLeagueType(2);
					inventoryData18.SetReqLevelToUnlock(15);
					inventoryData18.SetReqAchievementToUnlock(6);
					inventoryData18.SetReqCoinsToUnlock(calculate_SocksPrice(15));
					// ID 15 ends with six items at level 15 and 6 achievements. The club with ID
					// 75 has the same requirement pair but one item fewer.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData18);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("16") == 0)
			{
				teamData.GetLogo().SetFilename("westbrom");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("17") == 0)
			{
				// This club's pieces use level 23 with 10 achievements, the highest level among
				// the club kits here.
				teamData.GetLogo().SetFilename("manutd");
				// ID 17 is the last of the league type 2 kit clubs in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData19 = new InventoryData();
					inventoryData19.SetName("Home");
					// The icons use a two-letter club prefix, and the materials use the same two
					// letters in upper case. Neither matches the logo filename set above, so all
					// three names are kept up separately.
					inventoryData19.SetIconFilename("mu_home_shirt_tb");
					inventoryData19.SetTextureMaterial("MU home");
					inventoryData19.SetLeagueType(2);
					// Level 23 is the highest level set on any item in this method. The default
					// club's boots stop at 17.
					inventoryData19.SetReqLevelToUnlock(23);
					// This club asks for 10 achievements. Only the club with ID 154 asks for more,
					// 11, and the club with ID 131 also asks for 10 but at level 15.
					inventoryData19.SetReqAchievementToUnlock(10);
					inventoryData19.SetReqCoinsToUnlock(calculate_ShirtPrice(23));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData19);
					InventoryData inventoryData20 = new InventoryData();
					inventoryData20.SetName("Away");
					inventoryData20.SetIconFilename("mu_away_shirt_tb");
					inventoryData20.SetTextureMaterial("MU away");
					inventoryData20.SetLeagueType(2);
					inventoryData20.SetReqLevelToUnlock(23);
					inventoryData20.SetReqAchievementToUnlock(10);
					inventoryData20.SetReqCoinsToUnlock(calculate_ShirtPrice(23));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData20);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData21 = new InventoryData();
					inventoryData21.SetName("Home");
					inventoryData21.SetIconFilename("mu_home_short_tb");
					// For this club the shorts and socks materials put the piece word before home
					// or away, while the shirt materials carry only home or away.
					inventoryData21.SetTextureMaterial("MU short home");
					inventoryData21.SetLeagueType(2);
					inventoryData21.SetReqLevelToUnlock(23);
					inventoryData21.SetReqAchievementToUnlock(10);
					inventoryData21.SetReqCoinsToUnlock(calculate_ShortPrice(23));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData21);
					InventoryData inventoryData22 = new InventoryData();
					inventoryData22.SetName("Away");
					inventoryData22.SetIconFilename("mu_away_short_tb");
					inventoryData22.SetTextureMaterial("MU short away");
					inventoryData22.SetLeagueType(2);
					inventoryData22.SetReqLevelToUnlock(23);
					inventoryData22.SetReqAchievementToUnlock(10);
					inventoryData22.SetReqCoinsToUnlock(calculate_ShortPrice(23));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData22);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData23 = new InventoryData();
					inventoryData23.SetName("Home");
					inventoryData23.SetIconFilename("mu_home_socks_tb");
					inventoryData23.SetTextureMaterial("MU socks home");
					inventoryData23.SetLeagueType(2);
					inventoryData23.SetReqLevelToUnlock(23);
					inventoryData23.SetReqAchievementToUnlock(10);
					// Socks at level 23 call calculate_SocksPrice(23), the largest argument passed
					// to any price function in this method.
					inventoryData23.SetReqCoinsToUnlock(calculate_SocksPrice(23));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData23);
					InventoryData inventoryData24 = new InventoryData();
					inventoryData24.SetName("Away");
					inventoryData24.SetIconFilename("mu_away_socks_tb");
					inventoryData24.SetTextureMaterial("MU socks away");
					inventoryData24.SetLeagueType(2);
					inventoryData24.SetReqLevelToUnlock(23);
					inventoryData24.SetReqAchievementToUnlock(10);
					inventoryData24.SetReqCoinsToUnlock(calculate_SocksPrice(23));
					// ID 17 ends with six items, each at level 23 with 10 achievements.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData24);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("18") == 0)
			{
				// This club's pieces use level 10 with 3 achievements.
				teamData.GetLogo().SetFilename("mc");
				// ID 18 is a league type 2 kit club and sets the shared inventory type before
				// filling its slots.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData25 = new InventoryData();
					inventoryData25.SetName("Home");
					// Three different prefixes name this club: a short one for the logo, a longer
					// one for the icons and another for the materials. Renaming one asset does not
					// rename the others, so each string is updated on its own.
					inventoryData25.SetIconFilename("mancity_home_shirt_tb");
					inventoryData25.SetTextureMaterial("mcity home");
					inventoryData25.SetLeagueType(2);
					// This club pairs level 10 with 3 achievements. The club with ID 87 shares
					// level 10 but asks for 6 achievements, so the two kits cost the same while
					// their achievement requirements differ.
					inventoryData25.SetReqLevelToUnlock(10);
					inventoryData25.SetReqAchievementToUnlock(3);
					inventoryData25.SetReqCoinsToUnlock(calculate_ShirtPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData25);
					InventoryData inventoryData26 = new InventoryData();
					inventoryData26.SetName("Away");
					inventoryData26.SetIconFilename("mancity_away_shirt_tb");
					inventoryData26.SetTextureMaterial("mcity away");
					inventoryData26.SetLeagueType(2);
					inventoryData26.SetReqLevelToUnlock(10);
					inventoryData26.SetReqAchievementToUnlock(3);
					inventoryData26.SetReqCoinsToUnlock(calculate_ShirtPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData26);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData27 = new InventoryData();
					inventoryData27.SetName("Home");
					inventoryData27.SetIconFilename("mancity_home_short_tb");
					// Here the piece word follows home or away in the material, as with IDs 9 and
					// 6.
					inventoryData27.SetTextureMaterial("mcity home short");
					inventoryData27.SetLeagueType(2);
					inventoryData27.SetReqLevelToUnlock(10);
					inventoryData27.SetReqAchievementToUnlock(3);
					inventoryData27.SetReqCoinsToUnlock(calculate_ShortPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData27);
					InventoryData inventoryData28 = new InventoryData();
					inventoryData28.SetName("Away");
					inventoryData28.SetIconFilename("mancity_away_short_tb");
					inventoryData28.SetTextureMaterial("mcity away short");
					inventoryData28.SetLeagueType(2);
					inventoryData28.SetReqLevelToUnlock(10);
					inventoryData28.SetReqAchievementToUnlock(3);
					inventoryData28.SetReqCoinsToUnlock(calculate_ShortPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData28);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData29 = new InventoryData();
					inventoryData29.SetName("Home");
					inventoryData29.SetIconFilename("mancity_home_socks_tb");
					inventoryData29.SetTextureMaterial("mcity home socks");
					inventoryData29.SetLeagueType(2);
					inventoryData29.SetReqLevelToUnlock(10);
					inventoryData29.SetReqAchievementToUnlock(3);
					inventoryData29.SetReqCoinsToUnlock(calculate_SocksPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData29);
					InventoryData inventoryData30 = new InventoryData();
					inventoryData30.SetName("Away");
					inventoryData30.SetIconFilename("mancity_away_socks_tb");
					inventoryData30.SetTextureMaterial("mcity away socks");
					inventoryData30.SetLeagueType(2);
					inventoryData30.SetReqLevelToUnlock(10);
					inventoryData30.SetReqAchievementToUnlock(3);
					inventoryData30.SetReqCoinsToUnlock(calculate_SocksPrice(10));
					// ID 18 ends with six items at level 10.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData30);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("19") == 0)
			{
				teamData.GetLogo().SetFilename("swansea");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("20") == 0)
			{
				teamData.GetLogo().SetFilename("everton");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("21") == 0)
			{
				// Logo strings are matched to IDs by hand, one branch each. Nothing derives a
				// filename from the ID or the team name, so each new club needs its own branch.
				teamData.GetLogo().SetFilename("tth");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("22") == 0)
			{
				teamData.GetLogo().SetFilename("hull");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("38") == 0)
			{
				teamData.GetLogo().SetFilename("cp");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("41") == 0)
			{
				teamData.GetLogo().SetFilename("south");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("43") == 0)
			{
				teamData.GetLogo().SetFilename("wsthm");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("44") == 0)
			{
				// ID "44" closes a run of logo-only IDs. The next kit club in the chain, "57", is
				// the first to use league type 6.
				teamData.GetLogo().SetFilename("cardiff");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("57") == 0)
			{
				// This block and the others from here on use a different league type value and
				// "_thumb" icon names instead of "_tb".
				teamData.GetLogo().SetFilename("dortmund");
				// ID 57 fills its slots in the same order as every kit club: shirts, then shorts,
				// then socks.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData31 = new InventoryData();
					inventoryData31.SetName("Home");
					// Icon and texture names are separate strings and are not derived from each
					// other, so both need updating when an asset is renamed.
					inventoryData31.SetIconFilename("dortmund_home_shirt_thumb");
					inventoryData31.SetTextureMaterial("dortmund home shirt");
					// League type 6 is set on every item of the clubs with IDs 57, 62, 68, 71 and
					// 74, and nowhere else in this method.
					inventoryData31.SetLeagueType(6);
					// This club pairs level 7 with 2 achievements. The club with ID 143 also uses
					// level 7 but asks for 4 achievements, so their pieces cost the same coins.
					inventoryData31.SetReqLevelToUnlock(7);
					inventoryData31.SetReqAchievementToUnlock(2);
					inventoryData31.SetReqCoinsToUnlock(calculate_ShirtPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData31);
					InventoryData inventoryData32 = new InventoryData();
					inventoryData32.SetName("Away");
					inventoryData32.SetIconFilename("dortmund_away_shirt_thumb");
					inventoryData32.SetTextureMaterial("dortmund away shirt");
					inventoryData32.SetLeagueType(6);
					inventoryData32.SetReqLevelToUnlock(7);
					inventoryData32.SetReqAchievementToUnlock(2);
					inventoryData32.SetReqCoinsToUnlock(calculate_ShirtPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData32);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData33 = new InventoryData();
					inventoryData33.SetName("Home");
					// The shorts icon uses the plural piece word while its material uses the
					// singular. The icon and material of one item do not share a stem, so each
					// must be spelled out in full.
					inventoryData33.SetIconFilename("dortmund_home_shorts_thumb");
					inventoryData33.SetTextureMaterial("dortmund home short");
					inventoryData33.SetLeagueType(6);
					inventoryData33.SetReqLevelToUnlock(7);
					inventoryData33.SetReqAchievementToUnlock(2);
					inventoryData33.SetReqCoinsToUnlock(calculate_ShortPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData33);
					InventoryData inventoryData34 = new InventoryData();
					inventoryData34.SetName("Away");
					inventoryData34.SetIconFilename("dortmund_away_shorts_thumb");
					inventoryData34.SetTextureMaterial("dortmund away short");
					inventoryData34.SetLeagueType(6);
					inventoryData34.SetReqLevelToUnlock(7);
					inventoryData34.SetReqAchievementToUnlock(2);
					inventoryData34.SetReqCoinsToUnlock(calculate_ShortPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData34);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData35 = new InventoryData();
					inventoryData35.SetName("Home");
					inventoryData35.SetIconFilename("dortmund_home_socks_thumb");
					inventoryData35.SetTextureMaterial("dortmund home socks");
					inventoryData35.SetLeagueType(6);
					inventoryData35.SetReqLevelToUnlock(7);
					inventoryData35.SetReqAchievementToUnlock(2);
					inventoryData35.SetReqCoinsToUnlock(calculate_SocksPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData35);
					InventoryData inventoryData36 = new InventoryData();
					inventoryData36.SetName("Away");
					inventoryData36.SetIconFilename("dortmund_away_socks_thumb");
					inventoryData36.SetTextureMaterial("dortmund away socks");
					inventoryData36.SetLeagueType(6);
					inventoryData36.SetReqLevelToUnlock(7);
					inventoryData36.SetReqAchievementToUnlock(2);
					inventoryData36.SetReqCoinsToUnlock(calculate_SocksPrice(7));
					// ID 57 ends with six items at level 7.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData36);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("58") == 0)
			{
				teamData.GetLogo().SetFilename("hamburg");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("59") == 0)
			{
				teamData.GetLogo().SetFilename("ausburg");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("60") == 0)
			{
				// Logo-only branches between kit clubs add no items. Only branches that call
				// SetInventoryTypeUsed fill any slot.
				teamData.GetLogo().SetFilename("freiburg");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("62") == 0)
			{
				// This club's pieces use level 5 with 4 achievements.
				teamData.GetLogo().SetFilename("wolfbu");
				// ID 62 is a league type 6 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData37 = new InventoryData();
					inventoryData37.SetName("Home");
					inventoryData37.SetIconFilename("wolfsburg_home_shirt_thumb");
					inventoryData37.SetTextureMaterial("wolfsburg home shirt");
					inventoryData37.SetLeagueType(6);
					// This club pairs level 5 with 4 achievements. The clubs with IDs 239 and 123
					// also use level 5, with 2 and 3 achievements, so all three clubs' pieces
					// share the same coin prices.
					inventoryData37.SetReqLevelToUnlock(5);
					inventoryData37.SetReqAchievementToUnlock(4);
					inventoryData37.SetReqCoinsToUnlock(calculate_ShirtPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData37);
					InventoryData inventoryData38 = new InventoryData();
					inventoryData38.SetName("Away");
					inventoryData38.SetIconFilename("wolfsburg_away_shirt_thumb");
					inventoryData38.SetTextureMaterial("wolfsburg away shirt");
					inventoryData38.SetLeagueType(6);
					inventoryData38.SetReqLevelToUnlock(5);
					inventoryData38.SetReqAchievementToUnlock(4);
					inventoryData38.SetReqCoinsToUnlock(calculate_ShirtPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData38);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData39 = new InventoryData();
					inventoryData39.SetName("Home");
					inventoryData39.SetIconFilename("wolfsburg_home_shorts_thumb");
					// Here both the icon and the material use the plural piece word for shorts,
					// unlike ID 57, where only the icon does.
					inventoryData39.SetTextureMaterial("wolfsburg home shorts");
					inventoryData39.SetLeagueType(6);
					inventoryData39.SetReqLevelToUnlock(5);
					inventoryData39.SetReqAchievementToUnlock(4);
					inventoryData39.SetReqCoinsToUnlock(calculate_ShortPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData39);
					InventoryData inventoryData40 = new InventoryData();
					inventoryData40.SetName("Away");
					inventoryData40.SetIconFilename("wolfsburg_away_shorts_thumb");
					inventoryData40.SetTextureMaterial("wolfsburg away shorts");
					inventoryData40.SetLeagueType(6);
					inventoryData40.SetReqLevelToUnlock(5);
					inventoryData40.SetReqAchievementToUnlock(4);
					inventoryData40.SetReqCoinsToUnlock(calculate_ShortPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData40);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData41 = new InventoryData();
					inventoryData41.SetName("Home");
					inventoryData41.SetIconFilename("wolfsburg_home_socks_thumb");
					inventoryData41.SetTextureMaterial("wolfsburg home socks");
					inventoryData41.SetLeagueType(6);
					inventoryData41.SetReqLevelToUnlock(5);
					inventoryData41.SetReqAchievementToUnlock(4);
					inventoryData41.SetReqCoinsToUnlock(calculate_SocksPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData41);
					InventoryData inventoryData42 = new InventoryData();
					inventoryData42.SetName("Away");
					inventoryData42.SetIconFilename("wolfsburg_away_socks_thumb");
					inventoryData42.SetTextureMaterial("wolfsburg away socks");
					inventoryData42.SetLeagueType(6);
					inventoryData42.SetReqLevelToUnlock(5);
					inventoryData42.SetReqAchievementToUnlock(4);
					inventoryData42.SetReqCoinsToUnlock(calculate_SocksPrice(5));
					// ID 62 ends with six items at level 5.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData42);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("63") == 0)
			{
				teamData.GetLogo().SetFilename("hannover");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("64") == 0)
			{
				teamData.GetLogo().SetFilename("hoffenheim");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("65") == 0)
			{
				teamData.GetLogo().SetFilename("hertha");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("66") == 0)
			{
				teamData.GetLogo().SetFilename("n");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("67") == 0)
			{
				teamData.GetLogo().SetFilename("sttugart");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("68") == 0)
			{
				// This club's pieces use level 6 with 2 achievements.
				teamData.GetLogo().SetFilename("schakle");
				// ID 68 is a league type 6 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData43 = new InventoryData();
					inventoryData43.SetName("Home");
					// The icon prefix here is spelled differently from the logo filename set
					// above. The icons and materials share a prefix with each other but not with
					// the logo.
					inventoryData43.SetIconFilename("schalke_home_shirt_thumb");
					inventoryData43.SetTextureMaterial("schalke home shirt");
					inventoryData43.SetLeagueType(6);
					// Level 6 with 2 achievements is the same pair used by the clubs with IDs 78
					// and 145. Those three clubs' kits have matching requirements and prices.
					inventoryData43.SetReqLevelToUnlock(6);
					inventoryData43.SetReqAchievementToUnlock(2);
					inventoryData43.SetReqCoinsToUnlock(calculate_ShirtPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData43);
					InventoryData inventoryData44 = new InventoryData();
					inventoryData44.SetName("Away");
					inventoryData44.SetIconFilename("schalke_away_shirt_thumb");
					inventoryData44.SetTextureMaterial("schalke away shirt");
					inventoryData44.SetLeagueType(6);
					inventoryData44.SetReqLevelToUnlock(6);
					inventoryData44.SetReqAchievementToUnlock(2);
					inventoryData44.SetReqCoinsToUnlock(calculate_ShirtPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData44);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData45 = new InventoryData();
					inventoryData45.SetName("Home");
					inventoryData45.SetIconFilename("schalke_home_shorts_thumb");
					// As with ID 57, the shorts icon uses the plural piece word and the material
					// uses the singular.
					inventoryData45.SetTextureMaterial("schalke home short");
					inventoryData45.SetLeagueType(6);
					inventoryData45.SetReqLevelToUnlock(6);
					inventoryData45.SetReqAchievementToUnlock(2);
					inventoryData45.SetReqCoinsToUnlock(calculate_ShortPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData45);
					InventoryData inventoryData46 = new InventoryData();
					inventoryData46.SetName("Away");
					inventoryData46.SetIconFilename("schalke_away_shorts_thumb");
					inventoryData46.SetTextureMaterial("schalke away short");
					inventoryData46.SetLeagueType(6);
					inventoryData46.SetReqLevelToUnlock(6);
					inventoryData46.SetReqAchievementToUnlock(2);
					inventoryData46.SetReqCoinsToUnlock(calculate_ShortPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData46);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData47 = new InventoryData();
					inventoryData47.SetName("Home");
					inventoryData47.SetIconFilename("schalke_home_socks_thumb");
					inventoryData47.SetTextureMaterial("schalke home socks");
					inventoryData47.SetLeagueType(6);
					inventoryData47.SetReqLevelToUnlock(6);
					inventoryData47.SetReqAchievementToUnlock(2);
					inventoryData47.SetReqCoinsToUnlock(calculate_SocksPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData47);
					InventoryData inventoryData48 = new InventoryData();
					inventoryData48.SetName("Away");
					inventoryData48.SetIconFilename("schalke_away_socks_thumb");
					inventoryData48.SetTextureMaterial("schalke away socks");
					inventoryData48.SetLeagueType(6);
					inventoryData48.SetReqLevelToUnlock(6);
					inventoryData48.SetReqAchievementToUnlock(2);
					inventoryData48.SetReqCoinsToUnlock(calculate_SocksPrice(6));
					// ID 68 ends with six items at level 6.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData48);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("69") == 0)
			{
				teamData.GetLogo().SetFilename("werder");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("71") == 0)
			{
				// This club's pieces use level 16 with 9 achievements.
				teamData.GetLogo().SetFilename("bayern");
				// ID 71 is the last league type 6 kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData49 = new InventoryData();
					inventoryData49.SetName("Home");
					inventoryData49.SetIconFilename("munich_home_shirt_thumb");
					// Materials here are joined with underscores, unlike the space-separated names
					// of the other league type 6 clubs. The icon prefix differs from both the logo
					// filename and the material prefix.
					inventoryData49.SetTextureMaterial("bayern_home_shirt");
					inventoryData49.SetLeagueType(6);
					inventoryData49.SetReqLevelToUnlock(16);
					inventoryData49.SetReqAchievementToUnlock(9);
					// Level 16 matches the club with ID 9, so both clubs' shirts cost
					// calculate_ShirtPrice(16) each. This club asks for 9 achievements against
					// that club's 5.
					inventoryData49.SetReqCoinsToUnlock(calculate_ShirtPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData49);
					InventoryData inventoryData50 = new InventoryData();
					inventoryData50.SetName("Away");
					inventoryData50.SetIconFilename("munich_away_shirt_thumb");
					inventoryData50.SetTextureMaterial("bayern_away_shirt");
					inventoryData50.SetLeagueType(6);
					inventoryData50.SetReqLevelToUnlock(16);
					inventoryData50.SetReqAchievementToUnlock(9);
					inventoryData50.SetReqCoinsToUnlock(calculate_ShirtPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData50);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData51 = new InventoryData();
					inventoryData51.SetName("Home");
					inventoryData51.SetIconFilename("munich_home_shorts_thumb");
					inventoryData51.SetTextureMaterial("bayern_home_shorts");
					inventoryData51.SetLeagueType(6);
					inventoryData51.SetReqLevelToUnlock(16);
					inventoryData51.SetReqAchievementToUnlock(9);
					inventoryData51.SetReqCoinsToUnlock(calculate_ShortPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData51);
					InventoryData inventoryData52 = new InventoryData();
					inventoryData52.SetName("Away");
					inventoryData52.SetIconFilename("munich_away_shorts_thumb");
					inventoryData52.SetTextureMaterial("bayern_away_shorts");
					inventoryData52.SetLeagueType(6);
					inventoryData52.SetReqLevelToUnlock(16);
					inventoryData52.SetReqAchievementToUnlock(9);
					inventoryData52.SetReqCoinsToUnlock(calculate_ShortPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData52);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData53 = new InventoryData();
					inventoryData53.SetName("Home");
					inventoryData53.SetIconFilename("munich_home_socks_thumb");
					inventoryData53.SetTextureMaterial("bayern_home_socks");
					inventoryData53.SetLeagueType(6);
					inventoryData53.SetReqLevelToUnlock(16);
					inventoryData53.SetReqAchievementToUnlock(9);
					inventoryData53.SetReqCoinsToUnlock(calculate_SocksPrice(16));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData53);
					InventoryData inventoryData54 = new InventoryData();
					inventoryData54.SetName("Away");
					inventoryData54.SetIconFilename("munich_away_socks_thumb");
					inventoryData54.SetTextureMaterial("bayern_away_socks");
					inventoryData54.SetLeagueType(6);
					inventoryData54.SetReqLevelToUnlock(16);
					inventoryData54.SetReqAchievementToUnlock(9);
					inventoryData54.SetReqCoinsToUnlock(calculate_SocksPrice(16));
					// ID 71 ends with six items at level 16.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData54);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("72") == 0)
			{
				teamData.GetLogo().SetFilename("borussia");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("73") == 0)
			{
				teamData.GetLogo().SetFilename("mainz");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("74") == 0)
			{
				// This club's pieces use level 8 with 5 achievements.
				teamData.GetLogo().SetFilename("leverku");
				// ID 74 is a league type 6 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData55 = new InventoryData();
					inventoryData55.SetName("Home");
					inventoryData55.SetIconFilename("leverkusen_home_shirt_thumb");
					inventoryData55.SetTextureMaterial("leverkusen home shirt");
					inventoryData55.SetLeagueType(6);
					// This club pairs level 8 with 5 achievements. The clubs with IDs 130 and 93
					// also use level 8, with 3 achievements each, so all three clubs' pieces share
					// coin prices.
					inventoryData55.SetReqLevelToUnlock(8);
					inventoryData55.SetReqAchievementToUnlock(5);
					inventoryData55.SetReqCoinsToUnlock(calculate_ShirtPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData55);
					InventoryData inventoryData56 = new InventoryData();
					inventoryData56.SetName("Away");
					inventoryData56.SetIconFilename("leverkusen_away_shirt_thumb");
					inventoryData56.SetTextureMaterial("leverkusen away shirt");
					inventoryData56.SetLeagueType(6);
					inventoryData56.SetReqLevelToUnlock(8);
					inventoryData56.SetReqAchievementToUnlock(5);
					inventoryData56.SetReqCoinsToUnlock(calculate_ShirtPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData56);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData57 = new InventoryData();
					inventoryData57.SetName("Home");
					inventoryData57.SetIconFilename("leverkusen_home_shorts_thumb");
					// The shorts icon is plural and the material singular, as with IDs 57 and 68.
					inventoryData57.SetTextureMaterial("leverkusen home short");
					inventoryData57.SetLeagueType(6);
					inventoryData57.SetReqLevelToUnlock(8);
					inventoryData57.SetReqAchievementToUnlock(5);
					inventoryData57.SetReqCoinsToUnlock(calculate_ShortPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData57);
					InventoryData inventoryData58 = new InventoryData();
					inventoryData58.SetName("Away");
					inventoryData58.SetIconFilename("leverkusen_away_shorts_thumb");
					inventoryData58.SetTextureMaterial("leverkusen away short");
					inventoryData58.SetLeagueType(6);
					inventoryData58.SetReqLevelToUnlock(8);
					inventoryData58.SetReqAchievementToUnlock(5);
					inventoryData58.SetReqCoinsToUnlock(calculate_ShortPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData58);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData59 = new InventoryData();
					inventoryData59.SetName("Home");
					inventoryData59.SetIconFilename("leverkusen_home_socks_thumb");
					inventoryData59.SetTextureMaterial("leverkusen home socks");
					inventoryData59.SetLeagueType(6);
					inventoryData59.SetReqLevelToUnlock(8);
					inventoryData59.SetReqAchievementToUnlock(5);
					inventoryData59.SetReqCoinsToUnlock(calculate_SocksPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData59);
					InventoryData inventoryData60 = new InventoryData();
					inventoryData60.SetName("Away");
					inventoryData60.SetIconFilename("leverkusen_away_socks_thumb");
					inventoryData60.SetTextureMaterial("leverkusen away socks");
					inventoryData60.SetLeagueType(6);
					inventoryData60.SetReqLevelToUnlock(8);
					inventoryData60.SetReqAchievementToUnlock(5);
					inventoryData60.SetReqCoinsToUnlock(calculate_SocksPrice(8));
					// ID 74 ends with six items at level 8.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData60);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("117") == 0)
			{
				teamData.GetLogo().SetFilename("ajacio");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("118") == 0)
			{
				teamData.GetLogo().SetFilename("toulose");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("120") == 0)
			{
				// The IDs from 117 to 125 here are logo-only. "123" is handled further down the
				// chain as a kit club, which has no effect on matching because position in the
				// chain never decides which branch matches.
				teamData.GetLogo().SetFilename("evian");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("122") == 0)
			{
				teamData.GetLogo().SetFilename("valenciennes");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("124") == 0)
			{
				teamData.GetLogo().SetFilename("sochauzx");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("125") == 0)
			{
				teamData.GetLogo().SetFilename("montpellie");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("128") == 0)
			{
				// This club's pieces are priced at tier 3.
				teamData.GetLogo().SetFilename("losc");
				// ID 128 is the first league type 5 kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData61 = new InventoryData();
					inventoryData61.SetName("Home");
					// The prefix shared by these icons and materials differs from the logo
					// filename set above.
					inventoryData61.SetIconFilename("lille_home_shirt_thumb");
					inventoryData61.SetTextureMaterial("lille home shirt");
					// League type 5 is set on every item of the clubs with IDs 128, 130, 239, 123
					// and 131. These clubs are spread through the chain rather than grouped
					// together.
					inventoryData61.SetLeagueType(5);
					// Level 3 is the lowest club-kit level in this method and equals the level of
					// the Ver1 boots. calculate_ShirtPrice, calculate_ShortPrice,
					// calculate_SocksPrice and calculate_ShoesPrice are therefore all called with
					// 3 somewhere in this method.
					inventoryData61.SetReqLevelToUnlock(3);
					inventoryData61.SetReqAchievementToUnlock(3);
					inventoryData61.SetReqCoinsToUnlock(calculate_ShirtPrice(3));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData61);
					InventoryData inventoryData62 = new InventoryData();
					inventoryData62.SetName("Away");
					inventoryData62.SetIconFilename("lille_away_shirt_thumb");
					inventoryData62.SetTextureMaterial("lille away shirt");
					inventoryData62.SetLeagueType(5);
					inventoryData62.SetReqLevelToUnlock(3);
					inventoryData62.SetReqAchievementToUnlock(3);
					inventoryData62.SetReqCoinsToUnlock(calculate_ShirtPrice(3));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData62);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData63 = new InventoryData();
					inventoryData63.SetName("Home");
					inventoryData63.SetIconFilename("lille_home_shorts_thumb");
					// Shorts here use the plural piece word in both icon and material.
					inventoryData63.SetTextureMaterial("lille home shorts");
					inventoryData63.SetLeagueType(5);
					inventoryData63.SetReqLevelToUnlock(3);
					inventoryData63.SetReqAchievementToUnlock(3);
					inventoryData63.SetReqCoinsToUnlock(calculate_ShortPrice(3));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData63);
					InventoryData inventoryData64 = new InventoryData();
					inventoryData64.SetName("Away");
					inventoryData64.SetIconFilename("lille_away_shorts_thumb");
					inventoryData64.SetTextureMaterial("lille away shorts");
					inventoryData64.SetLeagueType(5);
					inventoryData64.SetReqLevelToUnlock(3);
					inventoryData64.SetReqAchievementToUnlock(3);
					inventoryData64.SetReqCoinsToUnlock(calculate_ShortPrice(3));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData64);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData65 = new InventoryData();
					inventoryData65.SetName("Home");
					inventoryData65.SetIconFilename("lille_home_socks_thumb");
					inventoryData65.SetTextureMaterial("lille home socks");
					inventoryData65.SetLeagueType(5);
					inventoryData65.SetReqLevelToUnlock(3);
					inventoryData65.SetReqAchievementToUnlock(3);
					inventoryData65.SetReqCoinsToUnlock(calculate_SocksPrice(3));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData65);
					InventoryData inventoryData66 = new InventoryData();
					inventoryData66.SetName("Away");
					inventoryData66.SetIconFilename("lille_away_socks_thumb");
					inventoryData66.SetTextureMaterial("lille away socks");
					inventoryData66.SetLeagueType(5);
					inventoryData66.SetReqLevelToUnlock(3);
					inventoryData66.SetReqAchievementToUnlock(3);
					inventoryData66.SetReqCoinsToUnlock(calculate_SocksPrice(3));
					// ID 128 ends with six items at level 3 with 3 achievements.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData66);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("129") == 0)
			{
				teamData.GetLogo().SetFilename("nice");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("130") == 0)
			{
				// This club's pieces use level 8 with 3 achievements.
				teamData.GetLogo().SetFilename("lyon");
				// ID 130 is a league type 5 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData67 = new InventoryData();
					inventoryData67.SetName("Home");
					inventoryData67.SetIconFilename("lyon_home_shirt_thumb");
					inventoryData67.SetTextureMaterial("lyon home shirt");
					inventoryData67.SetLeagueType(5);
					// This club pairs level 8 with 3 achievements, the same pair as the club with
					// ID 93 and the same level as ID 74.
					inventoryData67.SetReqLevelToUnlock(8);
					inventoryData67.SetReqAchievementToUnlock(3);
					inventoryData67.SetReqCoinsToUnlock(calculate_ShirtPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData67);
					InventoryData inventoryData68 = new InventoryData();
					inventoryData68.SetName("Away");
					// This away shirt icon uses a "_thumbnail" suffix, unlike its siblings.
					inventoryData68.SetIconFilename("lyon_away_shirt_thumbnail");
					inventoryData68.SetTextureMaterial("lyon away shirt");
					inventoryData68.SetLeagueType(5);
					inventoryData68.SetReqLevelToUnlock(8);
					inventoryData68.SetReqAchievementToUnlock(3);
					inventoryData68.SetReqCoinsToUnlock(calculate_ShirtPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData68);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData69 = new InventoryData();
					inventoryData69.SetName("Home");
					inventoryData69.SetIconFilename("lyon_home_shorts_thumb");
					// Unlike ID 128, the shorts material here uses the singular piece word while
					// the icon stays plural.
					inventoryData69.SetTextureMaterial("lyon home short");
					inventoryData69.SetLeagueType(5);
					inventoryData69.SetReqLevelToUnlock(8);
					inventoryData69.SetReqAchievementToUnlock(3);
					inventoryData69.SetReqCoinsToUnlock(calculate_ShortPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData69);
					InventoryData inventoryData70 = new InventoryData();
					inventoryData70.SetName("Away");
					inventoryData70.SetIconFilename("lyon_away_shorts_thumb");
					inventoryData70.SetTextureMaterial("lyon away short");
					inventoryData70.SetLeagueType(5);
					inventoryData70.SetReqLevelToUnlock(8);
					inventoryData70.SetReqAchievementToUnlock(3);
					inventoryData70.SetReqCoinsToUnlock(calculate_ShortPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData70);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData71 = new InventoryData();
					inventoryData71.SetName("Home");
					inventoryData71.SetIconFilename("lyon_home_socks_thumb");
					inventoryData71.SetTextureMaterial("lyon home socks");
					inventoryData71.SetLeagueType(5);
					inventoryData71.SetReqLevelToUnlock(8);
					inventoryData71.SetReqAchievementToUnlock(3);
					inventoryData71.SetReqCoinsToUnlock(calculate_SocksPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData71);
					InventoryData inventoryData72 = new InventoryData();
					inventoryData72.SetName("Away");
					inventoryData72.SetIconFilename("lyon_away_socks_thumb");
					inventoryData72.SetTextureMaterial("lyon away socks");
					inventoryData72.SetLeagueType(5);
					inventoryData72.SetReqLevelToUnlock(8);
					inventoryData72.SetReqAchievementToUnlock(3);
					inventoryData72.SetReqCoinsToUnlock(calculate_SocksPrice(8));
					// ID 130 ends with six items at level 8.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData72);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("132") == 0)
			{
				teamData.GetLogo().SetFilename("lorient");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("133") == 0)
			{
				teamData.GetLogo().SetFilename("bordeaux");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("134") == 0)
			{
				// A logo filename may contain a space; it is passed to SetFilename unchanged.
				teamData.GetLogo().SetFilename("saint ettiene");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("136") == 0)
			{
				teamData.GetLogo().SetFilename("rennais");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("239") == 0)
			{
				// This club's pieces use level 5 with 2 achievements.
				teamData.GetLogo().SetFilename("monaco");
				// ID 239 is a league type 5 kit club, placed after the logo-only IDs 132 to 136.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData73 = new InventoryData();
					inventoryData73.SetName("Home");
					// Both shirt icons here end in "_thumbnail", while the shorts and socks icons
					// below end in "_thumb". Each string is passed on unchanged, so the suffix has
					// to match each asset separately.
					inventoryData73.SetIconFilename("monaco_home_shirt_thumbnail");
					inventoryData73.SetTextureMaterial("monaco home shirt");
					inventoryData73.SetLeagueType(5);
					// This club pairs level 5 with 2 achievements. IDs 62 and 123 share level 5,
					// with 4 and 3 achievements.
					inventoryData73.SetReqLevelToUnlock(5);
					inventoryData73.SetReqAchievementToUnlock(2);
					inventoryData73.SetReqCoinsToUnlock(calculate_ShirtPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData73);
					InventoryData inventoryData74 = new InventoryData();
					inventoryData74.SetName("Away");
					inventoryData74.SetIconFilename("monaco_away_shirt_thumbnail");
					inventoryData74.SetTextureMaterial("monaco away shirt");
					inventoryData74.SetLeagueType(5);
					inventoryData74.SetReqLevelToUnlock(5);
					inventoryData74.SetReqAchievementToUnlock(2);
					inventoryData74.SetReqCoinsToUnlock(calculate_ShirtPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData74);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData75 = new InventoryData();
					inventoryData75.SetName("Home");
					inventoryData75.SetIconFilename("monaco_home_shorts_thumb");
					inventoryData75.SetTextureMaterial("monaco home short");
					inventoryData75.SetLeagueType(5);
					inventoryData75.SetReqLevelToUnlock(5);
					inventoryData75.SetReqAchievementToUnlock(2);
					inventoryData75.SetReqCoinsToUnlock(calculate_ShortPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData75);
					InventoryData inventoryData76 = new InventoryData();
					inventoryData76.SetName("Away");
					inventoryData76.SetIconFilename("monaco_away_shorts_thumb");
					inventoryData76.SetTextureMaterial("monaco away short");
					inventoryData76.SetLeagueType(5);
					inventoryData76.SetReqLevelToUnlock(5);
					inventoryData76.SetReqAchievementToUnlock(2);
					inventoryData76.SetReqCoinsToUnlock(calculate_ShortPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData76);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData77 = new InventoryData();
					inventoryData77.SetName("Home");
					inventoryData77.SetIconFilename("monaco_home_socks_thumb");
					inventoryData77.SetTextureMaterial("monaco home socks");
					inventoryData77.SetLeagueType(5);
					inventoryData77.SetReqLevelToUnlock(5);
					inventoryData77.SetReqAchievementToUnlock(2);
					inventoryData77.SetReqCoinsToUnlock(calculate_SocksPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData77);
					InventoryData inventoryData78 = new InventoryData();
					inventoryData78.SetName("Away");
					inventoryData78.SetIconFilename("monaco_away_socks_thumb");
					inventoryData78.SetTextureMaterial("monaco away socks");
					inventoryData78.SetLeagueType(5);
					inventoryData78.SetReqLevelToUnlock(5);
					inventoryData78.SetReqAchievementToUnlock(2);
					inventoryData78.SetReqCoinsToUnlock(calculate_SocksPrice(5));
					// ID 239 ends with six items at level 5.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData78);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("277") == 0)
			{
				teamData.GetLogo().SetFilename("nantes");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("353") == 0)
			{
				teamData.GetLogo().SetFilename("bastia");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("355") == 0)
			{
				teamData.GetLogo().SetFilename("reims");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("699") == 0)
			{
				teamData.GetLogo().SetFilename("eag");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("757") == 0)
			{
				// The "757" test comes before the "75" test below. ID "75" fails here because the
				// two strings differ in length, and ID "757" stops here, so neither can take the
				// other's branch.
				teamData.GetLogo().SetFilename("eintract");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("75") == 0)
			{
				// Branches are not in ID order; placement here has no effect because each ID is
				// compared in turn until one matches.
				teamData.GetLogo().SetFilename("milan");
				// ID 75 is the first league type 4 kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData79 = new InventoryData();
					inventoryData79.SetName("Home");
					inventoryData79.SetIconFilename("milan_home_shirt_tb");
					inventoryData79.SetTextureMaterial("milan home shirt");
					// League type 4 is set on every item of the clubs with IDs 75, 78, 87, 92 and
					// 93, all of which use the "_tb" icon suffix.
					inventoryData79.SetLeagueType(4);
					// This club pairs level 15 with 6 achievements, the same pair as the club with
					// ID 15.
					inventoryData79.SetReqLevelToUnlock(15);
					inventoryData79.SetReqAchievementToUnlock(6);
					inventoryData79.SetReqCoinsToUnlock(calculate_ShirtPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData79);
					InventoryData inventoryData80 = new InventoryData();
					inventoryData80.SetName("Away");
					inventoryData80.SetIconFilename("milan_away_shirt_tb");
					inventoryData80.SetTextureMaterial("milan away shirt");
					inventoryData80.SetLeagueType(4);
					inventoryData80.SetReqLevelToUnlock(15);
					inventoryData80.SetReqAchievementToUnlock(6);
					inventoryData80.SetReqCoinsToUnlock(calculate_ShirtPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData80);
				}
				// Only a Home item is added to this slot, so after the clear it holds one entry
				// while the other slots hold two.
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData81 = new InventoryData();
					inventoryData81.SetName("Home");
					inventoryData81.SetIconFilename("milan_home_short_tb");
					inventoryData81.SetTextureMaterial("milan home short");
					inventoryData81.SetLeagueType(4);
					inventoryData81.SetReqLevelToUnlock(15);
					inventoryData81.SetReqAchievementToUnlock(6);
					inventoryData81.SetReqCoinsToUnlock(calculate_ShortPrice(15));
					// This is the only shorts entry for ID 75. Code that reads this club's shorts
					// slot by index finds index 0 and nothing at index 1.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData81);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData82 = new InventoryData();
					inventoryData82.SetName("Home");
					inventoryData82.SetIconFilename("milan_home_socks_tb");
					inventoryData82.SetTextureMaterial("milan home socks");
					inventoryData82.SetLeagueType(4);
					inventoryData82.SetReqLevelToUnlock(15);
					inventoryData82.SetReqAchievementToUnlock(6);
					inventoryData82.SetReqCoinsToUnlock(calculate_SocksPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData82);
					InventoryData inventoryData83 = new InventoryData();
					inventoryData83.SetName("Away");
					inventoryData83.SetIconFilename("milan_away_socks_tb");
					inventoryData83.SetTextureMaterial("milan away socks");
					inventoryData83.SetLeagueType(4);
					inventoryData83.SetReqLevelToUnlock(15);
					inventoryData83.SetReqAchievementToUnlock(6);
					inventoryData83.SetReqCoinsToUnlock(calculate_SocksPrice(15));
					// ID 75 ends with five items: two shirts, one shorts entry and two socks.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData83);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("76") == 0)
			{
				teamData.GetLogo().SetFilename("laz");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("78") == 0)
			{
				// This club's pieces use level 6 with 2 achievements.
				teamData.GetLogo().SetFilename("napoli");
				// ID 78 is a league type 4 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData84 = new InventoryData();
					inventoryData84.SetName("Home");
					inventoryData84.SetIconFilename("napoli_home_shirt_tb");
					inventoryData84.SetTextureMaterial("napoli home shirt");
					inventoryData84.SetLeagueType(4);
					// This club pairs level 6 with 2 achievements, the same pair as IDs 68 and
					// 145.
					inventoryData84.SetReqLevelToUnlock(6);
					inventoryData84.SetReqAchievementToUnlock(2);
					inventoryData84.SetReqCoinsToUnlock(calculate_ShirtPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData84);
					InventoryData inventoryData85 = new InventoryData();
					inventoryData85.SetName("Away");
					inventoryData85.SetIconFilename("napoli_away_shirt_tb");
					inventoryData85.SetTextureMaterial("napoli away shirt");
					inventoryData85.SetLeagueType(4);
					inventoryData85.SetReqLevelToUnlock(6);
					inventoryData85.SetReqAchievementToUnlock(2);
					inventoryData85.SetReqCoinsToUnlock(calculate_ShirtPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData85);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData86 = new InventoryData();
					inventoryData86.SetName("Home");
					inventoryData86.SetIconFilename("napoli_home_short_tb");
					inventoryData86.SetTextureMaterial("napoli home short");
					inventoryData86.SetLeagueType(4);
					inventoryData86.SetReqLevelToUnlock(6);
					inventoryData86.SetReqAchievementToUnlock(2);
					inventoryData86.SetReqCoinsToUnlock(calculate_ShortPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData86);
					InventoryData inventoryData87 = new InventoryData();
					inventoryData87.SetName("Away");
					inventoryData87.SetIconFilename("napoli_away_short_tb");
					inventoryData87.SetTextureMaterial("napoli away short");
					inventoryData87.SetLeagueType(4);
					inventoryData87.SetReqLevelToUnlock(6);
					inventoryData87.SetReqAchievementToUnlock(2);
					inventoryData87.SetReqCoinsToUnlock(calculate_ShortPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData87);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData88 = new InventoryData();
					inventoryData88.SetName("Home");
					inventoryData88.SetIconFilename("napoli_home_socks_tb");
					inventoryData88.SetTextureMaterial("napoli home socks");
					inventoryData88.SetLeagueType(4);
					inventoryData88.SetReqLevelToUnlock(6);
					inventoryData88.SetReqAchievementToUnlock(2);
					inventoryData88.SetReqCoinsToUnlock(calculate_SocksPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData88);
					InventoryData inventoryData89 = new InventoryData();
					inventoryData89.SetName("Away");
					inventoryData89.SetIconFilename("napoli_away_socks_tb");
					inventoryData89.SetTextureMaterial("napoli away socks");
					inventoryData89.SetLeagueType(4);
					inventoryData89.SetReqLevelToUnlock(6);
					inventoryData89.SetReqAchievementToUnlock(2);
					inventoryData89.SetReqCoinsToUnlock(calculate_SocksPrice(6));
					// ID 78 ends with six items at level 6.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData89);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("79") == 0)
			{
				teamData.GetLogo().SetFilename("cat");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("81") == 0)
			{
				teamData.GetLogo().SetFilename("chievo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("83") == 0)
			{
				teamData.GetLogo().SetFilename("fio");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("84") == 0)
			{
				teamData.GetLogo().SetFilename("bolog");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("85") == 0)
			{
				teamData.GetLogo().SetFilename("genoa");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("86") == 0)
			{
				// IDs 79 to 86 have logo-only branches here, apart from "80" and "82". Those two
				// appear nowhere in the chain.
				teamData.GetLogo().SetFilename("ata");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("87") == 0)
			{
				// This club's pieces use level 10 with 6 achievements.
				teamData.GetLogo().SetFilename("juve");
				// ID 87 is a league type 4 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData90 = new InventoryData();
					inventoryData90.SetName("Home");
					inventoryData90.SetIconFilename("juve_home_shirt_tb");
					// Materials here spell the club word out in full with underscores, while the
					// icons use a short prefix. The two strings are independent of each other.
					inventoryData90.SetTextureMaterial("juventus_home_shirt");
					inventoryData90.SetLeagueType(4);
					// This club pairs level 10 with 6 achievements. ID 18 shares level 10 with 3
					// achievements.
					inventoryData90.SetReqLevelToUnlock(10);
					inventoryData90.SetReqAchievementToUnlock(6);
					inventoryData90.SetReqCoinsToUnlock(calculate_ShirtPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData90);
					InventoryData inventoryData91 = new InventoryData();
					inventoryData91.SetName("Away");
					inventoryData91.SetIconFilename("juve_away_shirt_tb");
					inventoryData91.SetTextureMaterial("juventus_away_shirt");
					inventoryData91.SetLeagueType(4);
					inventoryData91.SetReqLevelToUnlock(10);
					inventoryData91.SetReqAchievementToUnlock(6);
					inventoryData91.SetReqCoinsToUnlock(calculate_ShirtPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData91);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData92 = new InventoryData();
					inventoryData92.SetName("Home");
					inventoryData92.SetIconFilename("juve_home_short_tb");
					inventoryData92.SetTextureMaterial("juventus_home_shorts");
					inventoryData92.SetLeagueType(4);
					inventoryData92.SetReqLevelToUnlock(10);
					inventoryData92.SetReqAchievementToUnlock(6);
					inventoryData92.SetReqCoinsToUnlock(calculate_ShortPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData92);
					InventoryData inventoryData93 = new InventoryData();
					inventoryData93.SetName("Away");
					inventoryData93.SetIconFilename("juve_away_short_tb");
					inventoryData93.SetTextureMaterial("juventus_away_shorts");
					inventoryData93.SetLeagueType(4);
					inventoryData93.SetReqLevelToUnlock(10);
					inventoryData93.SetReqAchievementToUnlock(6);
					inventoryData93.SetReqCoinsToUnlock(calculate_ShortPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData93);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData94 = new InventoryData();
					inventoryData94.SetName("Home");
					inventoryData94.SetIconFilename("juve_home_socks_tb");
					inventoryData94.SetTextureMaterial("juventus_home_socks");
					inventoryData94.SetLeagueType(4);
					inventoryData94.SetReqLevelToUnlock(10);
					inventoryData94.SetReqAchievementToUnlock(6);
					inventoryData94.SetReqCoinsToUnlock(calculate_SocksPrice(10));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData94);
					InventoryData inventoryData95 = new InventoryData();
					inventoryData95.SetName("Away");
					inventoryData95.SetIconFilename("juve_away_socks_tb");
					inventoryData95.SetTextureMaterial("juventus_away_socks");
					inventoryData95.SetLeagueType(4);
					inventoryData95.SetReqLevelToUnlock(10);
					inventoryData95.SetReqAchievementToUnlock(6);
					inventoryData95.SetReqCoinsToUnlock(calculate_SocksPrice(10));
					// ID 87 ends with six items at level 10.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData95);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("88") == 0)
			{
				teamData.GetLogo().SetFilename("parma");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("90") == 0)
			{
				teamData.GetLogo().SetFilename("udin");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("92") == 0)
			{
				// This club's pieces use level 9 with 6 achievements.
				teamData.GetLogo().SetFilename("inter");
				// ID 92 is a league type 4 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData96 = new InventoryData();
					inventoryData96.SetName("Home");
					inventoryData96.SetIconFilename("inter_home_shirt_tb");
					inventoryData96.SetTextureMaterial("inter home shirt");
					inventoryData96.SetLeagueType(4);
					// This club pairs level 9 with 6 achievements, the same pair as the club with
					// ID 141.
					inventoryData96.SetReqLevelToUnlock(9);
					inventoryData96.SetReqAchievementToUnlock(6);
					inventoryData96.SetReqCoinsToUnlock(calculate_ShirtPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData96);
					InventoryData inventoryData97 = new InventoryData();
					inventoryData97.SetName("Away");
					inventoryData97.SetIconFilename("inter_away_shirt_tb");
					inventoryData97.SetTextureMaterial("inter away shirt");
					inventoryData97.SetLeagueType(4);
					inventoryData97.SetReqLevelToUnlock(9);
					inventoryData97.SetReqAchievementToUnlock(6);
					inventoryData97.SetReqCoinsToUnlock(calculate_ShirtPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData97);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData98 = new InventoryData();
					inventoryData98.SetName("Home");
					inventoryData98.SetIconFilename("inter_home_short_tb");
					inventoryData98.SetTextureMaterial("inter home short");
					inventoryData98.SetLeagueType(4);
					inventoryData98.SetReqLevelToUnlock(9);
					inventoryData98.SetReqAchievementToUnlock(6);
					inventoryData98.SetReqCoinsToUnlock(calculate_ShortPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData98);
					InventoryData inventoryData99 = new InventoryData();
					inventoryData99.SetName("Away");
					inventoryData99.SetIconFilename("inter_away_short_tb");
					inventoryData99.SetTextureMaterial("inter away short");
					inventoryData99.SetLeagueType(4);
					inventoryData99.SetReqLevelToUnlock(9);
					inventoryData99.SetReqAchievementToUnlock(6);
					inventoryData99.SetReqCoinsToUnlock(calculate_ShortPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData99);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData100 = new InventoryData();
					inventoryData100.SetName("Home");
					inventoryData100.SetIconFilename("inter_home_socks_tb");
					inventoryData100.SetTextureMaterial("inter home socks");
					inventoryData100.SetLeagueType(4);
					inventoryData100.SetReqLevelToUnlock(9);
					inventoryData100.SetReqAchievementToUnlock(6);
					inventoryData100.SetReqCoinsToUnlock(calculate_SocksPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData100);
					InventoryData inventoryData101 = new InventoryData();
					inventoryData101.SetName("Away");
					inventoryData101.SetIconFilename("inter_away_socks_tb");
					inventoryData101.SetTextureMaterial("inter away socks");
					inventoryData101.SetLeagueType(4);
					inventoryData101.SetReqLevelToUnlock(9);
					inventoryData101.SetReqAchievementToUnlock(6);
					inventoryData101.SetReqCoinsToUnlock(calculate_SocksPrice(9));
					// ID 92 ends with six items at level 9.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData101);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("93") == 0)
			{
				// This club's pieces use level 8 with 3 achievements.
				teamData.GetLogo().SetFilename("roma");
				// ID 93 is the last league type 4 kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData102 = new InventoryData();
					inventoryData102.SetName("Home");
					inventoryData102.SetIconFilename("roma_home_shirt_tb");
					inventoryData102.SetTextureMaterial("roma home shirt");
					inventoryData102.SetLeagueType(4);
					// This club pairs level 8 with 3 achievements, the same pair as ID 130.
					inventoryData102.SetReqLevelToUnlock(8);
					inventoryData102.SetReqAchievementToUnlock(3);
					inventoryData102.SetReqCoinsToUnlock(calculate_ShirtPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData102);
					InventoryData inventoryData103 = new InventoryData();
					inventoryData103.SetName("Away");
					inventoryData103.SetIconFilename("roma_away_shirt_tb");
					inventoryData103.SetTextureMaterial("roma away shirt");
					inventoryData103.SetLeagueType(4);
					inventoryData103.SetReqLevelToUnlock(8);
					inventoryData103.SetReqAchievementToUnlock(3);
					inventoryData103.SetReqCoinsToUnlock(calculate_ShirtPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData103);
				}
				// This slot also receives only a Home item.
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData104 = new InventoryData();
					inventoryData104.SetName("Home");
					inventoryData104.SetIconFilename("roma_home_short_tb");
					inventoryData104.SetTextureMaterial("roma home short");
					inventoryData104.SetLeagueType(4);
					inventoryData104.SetReqLevelToUnlock(8);
					inventoryData104.SetReqAchievementToUnlock(3);
					inventoryData104.SetReqCoinsToUnlock(calculate_ShortPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData104);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData105 = new InventoryData();
					inventoryData105.SetName("Home");
					inventoryData105.SetIconFilename("roma_home_socks_tb");
					inventoryData105.SetTextureMaterial("roma home socks");
					inventoryData105.SetLeagueType(4);
					inventoryData105.SetReqLevelToUnlock(8);
					inventoryData105.SetReqAchievementToUnlock(3);
					inventoryData105.SetReqCoinsToUnlock(calculate_SocksPrice(8));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData105);
					InventoryData inventoryData106 = new InventoryData();
					inventoryData106.SetName("Away");
					inventoryData106.SetIconFilename("roma_away_socks_tb");
					inventoryData106.SetTextureMaterial("roma away socks");
					inventoryData106.SetLeagueType(4);
					inventoryData106.SetReqLevelToUnlock(8);
					inventoryData106.SetReqAchievementToUnlock(3);
					inventoryData106.SetReqCoinsToUnlock(calculate_SocksPrice(8));
					// ID 93 ends with five items: two shirts, one shorts entry and two socks, the
					// same shape as ID 75.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData106);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("94") == 0)
			{
				teamData.GetLogo().SetFilename("cag");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("95") == 0)
			{
				teamData.GetLogo().SetFilename("samp");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("97") == 0)
			{
				teamData.GetLogo().SetFilename("verona");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("100") == 0)
			{
				// Logo-only IDs from 94 to 115 run here. None of them sets an inventory type or
				// adds items.
				teamData.GetLogo().SetFilename("torino");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("108") == 0)
			{
				teamData.GetLogo().SetFilename("livorno");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("115") == 0)
			{
				teamData.GetLogo().SetFilename("sassuolo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("123") == 0)
			{
				// This club's pieces use level 5 with 3 achievements.
				teamData.GetLogo().SetFilename("marsseh");
				// ID 123 is a league type 5 kit club. It is tested after the league type 4 clubs
				// even though other league type 5 clubs appear earlier in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData107 = new InventoryData();
					inventoryData107.SetName("Home");
					inventoryData107.SetIconFilename("marseille_home_shirt_thumb");
					// The icons and materials here share one prefix, which is spelled differently
					// from the logo filename set above.
					inventoryData107.SetTextureMaterial("marseille home shirt");
					inventoryData107.SetLeagueType(5);
					// This club pairs level 5 with 3 achievements.
					inventoryData107.SetReqLevelToUnlock(5);
					inventoryData107.SetReqAchievementToUnlock(3);
					inventoryData107.SetReqCoinsToUnlock(calculate_ShirtPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData107);
					InventoryData inventoryData108 = new InventoryData();
					inventoryData108.SetName("Away");
					inventoryData108.SetIconFilename("marseille_away_shirt_thumb");
					inventoryData108.SetTextureMaterial("marseille away shirt");
					inventoryData108.SetLeagueType(5);
					inventoryData108.SetReqLevelToUnlock(5);
					inventoryData108.SetReqAchievementToUnlock(3);
					inventoryData108.SetReqCoinsToUnlock(calculate_ShirtPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData108);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData109 = new InventoryData();
					inventoryData109.SetName("Home");
					inventoryData109.SetIconFilename("marseille_home_shorts_thumb");
					inventoryData109.SetTextureMaterial("marseille home short");
					inventoryData109.SetLeagueType(5);
					inventoryData109.SetReqLevelToUnlock(5);
					inventoryData109.SetReqAchievementToUnlock(3);
					inventoryData109.SetReqCoinsToUnlock(calculate_ShortPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData109);
					InventoryData inventoryData110 = new InventoryData();
					inventoryData110.SetName("Away");
					inventoryData110.SetIconFilename("marseille_away_shorts_thumb");
					inventoryData110.SetTextureMaterial("marseille away short");
					inventoryData110.SetLeagueType(5);
					inventoryData110.SetReqLevelToUnlock(5);
					inventoryData110.SetReqAchievementToUnlock(3);
					inventoryData110.SetReqCoinsToUnlock(calculate_ShortPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData110);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData111 = new InventoryData();
					inventoryData111.SetName("Home");
					inventoryData111.SetIconFilename("marseille_home_socks_thumb");
					inventoryData111.SetTextureMaterial("marseille home socks");
					inventoryData111.SetLeagueType(5);
					inventoryData111.SetReqLevelToUnlock(5);
					inventoryData111.SetReqAchievementToUnlock(3);
					inventoryData111.SetReqCoinsToUnlock(calculate_SocksPrice(5));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData111);
					InventoryData inventoryData112 = new InventoryData();
					inventoryData112.SetName("Away");
					inventoryData112.SetIconFilename("marseille_away_socks_thumb");
					inventoryData112.SetTextureMaterial("marseille away socks");
					inventoryData112.SetLeagueType(5);
					inventoryData112.SetReqLevelToUnlock(5);
					inventoryData112.SetReqAchievementToUnlock(3);
					inventoryData112.SetReqCoinsToUnlock(calculate_SocksPrice(5));
					// ID 123 ends with six items at level 5.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData112);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("131") == 0)
			{
				// This club's pieces use level 15 with 10 achievements.
				teamData.GetLogo().SetFilename("psg");
				// ID 131 is the last league type 5 kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData113 = new InventoryData();
					inventoryData113.SetName("Home");
					inventoryData113.SetIconFilename("psg_home_shirt_thumb");
					// Materials here use underscores between words, unlike the other league type 5
					// clubs, which use spaces.
					inventoryData113.SetTextureMaterial("psg_home_shirt");
					inventoryData113.SetLeagueType(5);
					// This club pairs level 15 with 10 achievements. IDs 15 and 75 share level 15
					// with 6 achievements.
					inventoryData113.SetReqLevelToUnlock(15);
					inventoryData113.SetReqAchievementToUnlock(10);
					inventoryData113.SetReqCoinsToUnlock(calculate_ShirtPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData113);
					InventoryData inventoryData114 = new InventoryData();
					inventoryData114.SetName("Away");
					inventoryData114.SetIconFilename("psg_away_shirt_thumb");
					inventoryData114.SetTextureMaterial("psg_away_shirt");
					inventoryData114.SetLeagueType(5);
					inventoryData114.SetReqLevelToUnlock(15);
					inventoryData114.SetReqAchievementToUnlock(10);
					inventoryData114.SetReqCoinsToUnlock(calculate_ShirtPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData114);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData115 = new InventoryData();
					inventoryData115.SetName("Home");
					inventoryData115.SetIconFilename("psg_home_shorts_thumb");
					inventoryData115.SetTextureMaterial("psg_home_shorts");
					inventoryData115.SetLeagueType(5);
					inventoryData115.SetReqLevelToUnlock(15);
					inventoryData115.SetReqAchievementToUnlock(10);
					inventoryData115.SetReqCoinsToUnlock(calculate_ShortPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData115);
					InventoryData inventoryData116 = new InventoryData();
					inventoryData116.SetName("Away");
					inventoryData116.SetIconFilename("psg_away_shorts_thumb");
					inventoryData116.SetTextureMaterial("psg_away_shorts");
					inventoryData116.SetLeagueType(5);
					inventoryData116.SetReqLevelToUnlock(15);
					inventoryData116.SetReqAchievementToUnlock(10);
					inventoryData116.SetReqCoinsToUnlock(calculate_ShortPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData116);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData117 = new InventoryData();
					inventoryData117.SetName("Home");
					inventoryData117.SetIconFilename("psg_home_socks_thumb");
					inventoryData117.SetTextureMaterial("psg_home_socks");
					inventoryData117.SetLeagueType(5);
					inventoryData117.SetReqLevelToUnlock(15);
					inventoryData117.SetReqAchievementToUnlock(10);
					inventoryData117.SetReqCoinsToUnlock(calculate_SocksPrice(15));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData117);
					InventoryData inventoryData118 = new InventoryData();
					inventoryData118.SetName("Away");
					inventoryData118.SetIconFilename("psg_away_socks_thumb");
					inventoryData118.SetTextureMaterial("psg_away_socks");
					inventoryData118.SetLeagueType(5);
					inventoryData118.SetReqLevelToUnlock(15);
					inventoryData118.SetReqAchievementToUnlock(10);
					inventoryData118.SetReqCoinsToUnlock(calculate_SocksPrice(15));
					// ID 131 ends with six items at level 15.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData118);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("137") == 0)
			{
				teamData.GetLogo().SetFilename("granada");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("138") == 0)
			{
				teamData.GetLogo().SetFilename("480px-Feyenoord");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("140") == 0)
			{
				teamData.GetLogo().SetFilename("sociedad");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("141") == 0)
			{
				// This club's pieces use level 9 with 6 achievements; shirt icons use "_tb" while
				// shorts and socks use "_thumb".
				teamData.GetLogo().SetFilename("valen");
				// ID 141 is the first league type 3 kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData119 = new InventoryData();
					inventoryData119.SetName("Home");
					inventoryData119.SetIconFilename("valencia_home_shirt_tb");
					inventoryData119.SetTextureMaterial("valencia home shirt");
					// League type 3 is set on every item of the clubs with IDs 141, 143, 145, 154
					// and 155.
					inventoryData119.SetLeagueType(3);
					// This club pairs level 9 with 6 achievements, the same pair as ID 92.
					inventoryData119.SetReqLevelToUnlock(9);
					inventoryData119.SetReqAchievementToUnlock(6);
					inventoryData119.SetReqCoinsToUnlock(calculate_ShirtPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData119);
					InventoryData inventoryData120 = new InventoryData();
					inventoryData120.SetName("Away");
					inventoryData120.SetIconFilename("valencia_away_shirt_tb");
					inventoryData120.SetTextureMaterial("valencia away shirt");
					inventoryData120.SetLeagueType(3);
					inventoryData120.SetReqLevelToUnlock(9);
					inventoryData120.SetReqAchievementToUnlock(6);
					inventoryData120.SetReqCoinsToUnlock(calculate_ShirtPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData120);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData121 = new InventoryData();
					inventoryData121.SetName("Home");
					inventoryData121.SetIconFilename("valencia_home_shorts_thumb");
					inventoryData121.SetTextureMaterial("valencia home short");
					inventoryData121.SetLeagueType(3);
					inventoryData121.SetReqLevelToUnlock(9);
					inventoryData121.SetReqAchievementToUnlock(6);
					inventoryData121.SetReqCoinsToUnlock(calculate_ShortPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData121);
					InventoryData inventoryData122 = new InventoryData();
					inventoryData122.SetName("Away");
					inventoryData122.SetIconFilename("valencia_away_shorts_thumb");
					inventoryData122.SetTextureMaterial("valencia away short");
					inventoryData122.SetLeagueType(3);
					inventoryData122.SetReqLevelToUnlock(9);
					inventoryData122.SetReqAchievementToUnlock(6);
					inventoryData122.SetReqCoinsToUnlock(calculate_ShortPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData122);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData123 = new InventoryData();
					inventoryData123.SetName("Home");
					inventoryData123.SetIconFilename("valencia_home_socks_thumb");
					inventoryData123.SetTextureMaterial("valencia home socks");
					inventoryData123.SetLeagueType(3);
					inventoryData123.SetReqLevelToUnlock(9);
					inventoryData123.SetReqAchievementToUnlock(6);
					inventoryData123.SetReqCoinsToUnlock(calculate_SocksPrice(9));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData123);
					InventoryData inventoryData124 = new InventoryData();
					inventoryData124.SetName("Away");
					inventoryData124.SetIconFilename("valencia_away_socks_thumb");
					inventoryData124.SetTextureMaterial("valencia away socks");
					inventoryData124.SetLeagueType(3);
					inventoryData124.SetReqLevelToUnlock(9);
					inventoryData124.SetReqAchievementToUnlock(6);
					inventoryData124.SetReqCoinsToUnlock(calculate_SocksPrice(9));
					// ID 141 ends with six items at level 9.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData124);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("143") == 0)
			{
				// This club's pieces use level 7 with 4 achievements.
				teamData.GetLogo().SetFilename("bilbao");
				// ID 143 is a league type 3 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData125 = new InventoryData();
					inventoryData125.SetName("Home");
					// As with ID 141, the shirt icons end in "_tb" while the shorts and socks
					// icons end in "_thumb", so the suffix has to be chosen per piece.
					inventoryData125.SetIconFilename("bilbao_home_shirt_tb");
					inventoryData125.SetTextureMaterial("bilbao home shirt");
					inventoryData125.SetLeagueType(3);
					// This club pairs level 7 with 4 achievements. ID 57 shares level 7 with 2
					// achievements.
					inventoryData125.SetReqLevelToUnlock(7);
					inventoryData125.SetReqAchievementToUnlock(4);
					inventoryData125.SetReqCoinsToUnlock(calculate_ShirtPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData125);
					InventoryData inventoryData126 = new InventoryData();
					inventoryData126.SetName("Away");
					inventoryData126.SetIconFilename("bilbao_away_shirt_tb");
					inventoryData126.SetTextureMaterial("bilbao away shirt");
					inventoryData126.SetLeagueType(3);
					inventoryData126.SetReqLevelToUnlock(7);
					inventoryData126.SetReqAchievementToUnlock(4);
					inventoryData126.SetReqCoinsToUnlock(calculate_ShirtPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData126);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData127 = new InventoryData();
					inventoryData127.SetName("Home");
					inventoryData127.SetIconFilename("bilbao_home_shorts_thumb");
					inventoryData127.SetTextureMaterial("bilbao home short");
					inventoryData127.SetLeagueType(3);
					inventoryData127.SetReqLevelToUnlock(7);
					inventoryData127.SetReqAchievementToUnlock(4);
					inventoryData127.SetReqCoinsToUnlock(calculate_ShortPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData127);
					InventoryData inventoryData128 = new InventoryData();
					inventoryData128.SetName("Away");
					inventoryData128.SetIconFilename("bilbao_away_shorts_thumb");
					inventoryData128.SetTextureMaterial("bilbao away short");
					inventoryData128.SetLeagueType(3);
					inventoryData128.SetReqLevelToUnlock(7);
					inventoryData128.SetReqAchievementToUnlock(4);
					inventoryData128.SetReqCoinsToUnlock(calculate_ShortPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData128);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData129 = new InventoryData();
					inventoryData129.SetName("Home");
					inventoryData129.SetIconFilename("bilbao_home_socks_thumb");
					inventoryData129.SetTextureMaterial("bilbao home socks");
					inventoryData129.SetLeagueType(3);
					inventoryData129.SetReqLevelToUnlock(7);
					inventoryData129.SetReqAchievementToUnlock(4);
					inventoryData129.SetReqCoinsToUnlock(calculate_SocksPrice(7));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData129);
					InventoryData inventoryData130 = new InventoryData();
					inventoryData130.SetName("Away");
					inventoryData130.SetIconFilename("bilbao_away_socks_thumb");
					inventoryData130.SetTextureMaterial("bilbao away socks");
					inventoryData130.SetLeagueType(3);
					inventoryData130.SetReqLevelToUnlock(7);
					inventoryData130.SetReqAchievementToUnlock(4);
					inventoryData130.SetReqCoinsToUnlock(calculate_SocksPrice(7));
					// ID 143 ends with six items at level 7.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData130);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("144") == 0)
			{
				teamData.GetLogo().SetFilename("valle");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("145") == 0)
			{
				// This club's pieces use level 6 with 2 achievements.
				teamData.GetLogo().SetFilename("atl madr");
				// ID 145 is a league type 3 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData131 = new InventoryData();
					inventoryData131.SetName("Home");
					// Shirt icons here use a shorter club prefix than the shorts and socks icons
					// below. The materials use a third, space-separated spelling, and each string
					// must match its own asset.
					inventoryData131.SetIconFilename("atlmadr_home_shirt_tb");
					inventoryData131.SetTextureMaterial("atl madrid home shirt");
					inventoryData131.SetLeagueType(3);
					// This club pairs level 6 with 2 achievements, the same pair as IDs 68 and 78.
					inventoryData131.SetReqLevelToUnlock(6);
					inventoryData131.SetReqAchievementToUnlock(2);
					inventoryData131.SetReqCoinsToUnlock(calculate_ShirtPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData131);
					InventoryData inventoryData132 = new InventoryData();
					inventoryData132.SetName("Away");
					inventoryData132.SetIconFilename("atlmadr_away_shirt_tb");
					inventoryData132.SetTextureMaterial("atl madrid away shirt");
					inventoryData132.SetLeagueType(3);
					inventoryData132.SetReqLevelToUnlock(6);
					inventoryData132.SetReqAchievementToUnlock(2);
					inventoryData132.SetReqCoinsToUnlock(calculate_ShirtPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData132);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData133 = new InventoryData();
					inventoryData133.SetName("Home");
					inventoryData133.SetIconFilename("atlmadrid_home_shorts_thumb");
					inventoryData133.SetTextureMaterial("atl madrid home short");
					inventoryData133.SetLeagueType(3);
					inventoryData133.SetReqLevelToUnlock(6);
					inventoryData133.SetReqAchievementToUnlock(2);
					inventoryData133.SetReqCoinsToUnlock(calculate_ShortPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData133);
					InventoryData inventoryData134 = new InventoryData();
					inventoryData134.SetName("Away");
					inventoryData134.SetIconFilename("atlmadrid_away_shorts_thumb");
					inventoryData134.SetTextureMaterial("atl madrid away short");
					inventoryData134.SetLeagueType(3);
					inventoryData134.SetReqLevelToUnlock(6);
					inventoryData134.SetReqAchievementToUnlock(2);
					inventoryData134.SetReqCoinsToUnlock(calculate_ShortPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData134);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData135 = new InventoryData();
					inventoryData135.SetName("Home");
					inventoryData135.SetIconFilename("atlmadrid_home_socks_thumb");
					inventoryData135.SetTextureMaterial("atl madrid home socks");
					inventoryData135.SetLeagueType(3);
					inventoryData135.SetReqLevelToUnlock(6);
					inventoryData135.SetReqAchievementToUnlock(2);
					inventoryData135.SetReqCoinsToUnlock(calculate_SocksPrice(6));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData135);
					InventoryData inventoryData136 = new InventoryData();
					inventoryData136.SetName("Away");
					inventoryData136.SetIconFilename("atlmadrid_away_socks_thumb");
					inventoryData136.SetTextureMaterial("atl madrid away socks");
					inventoryData136.SetLeagueType(3);
					inventoryData136.SetReqLevelToUnlock(6);
					inventoryData136.SetReqAchievementToUnlock(2);
					inventoryData136.SetReqCoinsToUnlock(calculate_SocksPrice(6));
					// ID 145 ends with six items at level 6.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData136);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("146") == 0)
			{
				teamData.GetLogo().SetFilename("osa");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("147") == 0)
			{
				teamData.GetLogo().SetFilename("Boca_Juniors");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("148") == 0)
			{
				teamData.GetLogo().SetFilename("leva");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("151") == 0)
			{
				teamData.GetLogo().SetFilename("sevilla");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("152") == 0)
			{
				teamData.GetLogo().SetFilename("malaga");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("150") == 0)
			{
				// The "150" branch sits after "152". An ID of "150" still reaches it after failing
				// the "151" and "152" tests, since each test is an exact comparison.
				teamData.GetLogo().SetFilename("espanyol");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("154") == 0)
			{
				// This club's pieces use level 19 with 11 achievements.
				teamData.GetLogo().SetFilename("madrid");
				// ID 154 is a league type 3 kit club.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData137 = new InventoryData();
					inventoryData137.SetName("Home");
					// Shirt icons here use one club prefix and "_tb", while the shorts and socks
					// icons below use another prefix and "_thumb". The materials keep a single
					// prefix throughout.
					inventoryData137.SetIconFilename("realmdr_home_shirt_tb");
					inventoryData137.SetTextureMaterial("madrid home shirt");
					inventoryData137.SetLeagueType(3);
					// This club pairs level 19 with 11 achievements. 11 is the largest achievement
					// count set on any item in this method, above the top boots' 10.
					inventoryData137.SetReqLevelToUnlock(19);
					inventoryData137.SetReqAchievementToUnlock(11);
					inventoryData137.SetReqCoinsToUnlock(calculate_ShirtPrice(19));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData137);
					InventoryData inventoryData138 = new InventoryData();
					inventoryData138.SetName("Away");
					inventoryData138.SetIconFilename("realmdr_away_shirt_tb");
					inventoryData138.SetTextureMaterial("madrid away shirt");
					inventoryData138.SetLeagueType(3);
					inventoryData138.SetReqLevelToUnlock(19);
					inventoryData138.SetReqAchievementToUnlock(11);
					inventoryData138.SetReqCoinsToUnlock(calculate_ShirtPrice(19));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData138);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData139 = new InventoryData();
					inventoryData139.SetName("Home");
					inventoryData139.SetIconFilename("madrid_home_shorts_thumb");
					inventoryData139.SetTextureMaterial("madrid home short");
					inventoryData139.SetLeagueType(3);
					inventoryData139.SetReqLevelToUnlock(19);
					inventoryData139.SetReqAchievementToUnlock(11);
					inventoryData139.SetReqCoinsToUnlock(calculate_ShortPrice(19));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData139);
					InventoryData inventoryData140 = new InventoryData();
					inventoryData140.SetName("Away");
					inventoryData140.SetIconFilename("madrid_away_shorts_thumb");
					inventoryData140.SetTextureMaterial("madrid away short");
					inventoryData140.SetLeagueType(3);
					inventoryData140.SetReqLevelToUnlock(19);
					inventoryData140.SetReqAchievementToUnlock(11);
					inventoryData140.SetReqCoinsToUnlock(calculate_ShortPrice(19));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData140);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData141 = new InventoryData();
					inventoryData141.SetName("Home");
					inventoryData141.SetIconFilename("madrid_home_socks_thumb");
					inventoryData141.SetTextureMaterial("madrid home socks");
					inventoryData141.SetLeagueType(3);
					inventoryData141.SetReqLevelToUnlock(19);
					inventoryData141.SetReqAchievementToUnlock(11);
					inventoryData141.SetReqCoinsToUnlock(calculate_SocksPrice(19));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData141);
					InventoryData inventoryData142 = new InventoryData();
					inventoryData142.SetName("Away");
					inventoryData142.SetIconFilename("madrid_away_socks_thumb");
					inventoryData142.SetTextureMaterial("madrid away socks");
					inventoryData142.SetLeagueType(3);
					inventoryData142.SetReqLevelToUnlock(19);
					inventoryData142.SetReqAchievementToUnlock(11);
					inventoryData142.SetReqCoinsToUnlock(calculate_SocksPrice(19));
					// ID 154 ends with six items at level 19.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData142);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("155") == 0)
			{
				// This club's pieces use level 18 with 9 achievements.
				teamData.GetLogo().SetFilename("barca");
				// ID 155 is the last kit club in the chain.
				teamData.SetInventoryTypeUsed(7);
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
					}
					InventoryData inventoryData143 = new InventoryData();
					inventoryData143.SetName("Home");
					inventoryData143.SetIconFilename("barca_home_shirt_tb");
					// Material strings here begin with a capital letter and use underscores. They
					// are passed on exactly as written, case included.
					inventoryData143.SetTextureMaterial("Barcelona_home_shirt");
					inventoryData143.SetLeagueType(3);
					// Level 18 is the third highest club-kit level here, after 23 (ID 17) and 19
					// (ID 154).
					inventoryData143.SetReqLevelToUnlock(18);
					inventoryData143.SetReqAchievementToUnlock(9);
					inventoryData143.SetReqCoinsToUnlock(calculate_ShirtPrice(18));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData143);
					InventoryData inventoryData144 = new InventoryData();
					inventoryData144.SetName("Away");
					inventoryData144.SetIconFilename("barca_away_shirt_tb");
					inventoryData144.SetTextureMaterial("Barcelona_away_shirt");
					inventoryData144.SetLeagueType(3);
					inventoryData144.SetReqLevelToUnlock(18);
					inventoryData144.SetReqAchievementToUnlock(9);
					inventoryData144.SetReqCoinsToUnlock(calculate_ShirtPrice(18));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData144);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
					}
					InventoryData inventoryData145 = new InventoryData();
					inventoryData145.SetName("Home");
					// Shorts and socks icons switch to a longer club prefix and "_thumb", while
					// the shirts use a shorter prefix and "_tb".
					inventoryData145.SetIconFilename("barcelona_home_shorts_thumb");
					inventoryData145.SetTextureMaterial("Barcelona_home_short");
					inventoryData145.SetLeagueType(3);
					inventoryData145.SetReqLevelToUnlock(18);
					inventoryData145.SetReqAchievementToUnlock(9);
					inventoryData145.SetReqCoinsToUnlock(calculate_ShortPrice(18));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData145);
					InventoryData inventoryData146 = new InventoryData();
					inventoryData146.SetName("Away");
					inventoryData146.SetIconFilename("barcelona_away_shorts_thumb");
					inventoryData146.SetTextureMaterial("Barcelona_away_short");
					inventoryData146.SetLeagueType(3);
					inventoryData146.SetReqLevelToUnlock(18);
					inventoryData146.SetReqAchievementToUnlock(9);
					inventoryData146.SetReqCoinsToUnlock(calculate_ShortPrice(18));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData146);
				}
				if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
				{
					if (teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
					{
						teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
					}
					InventoryData inventoryData147 = new InventoryData();
					inventoryData147.SetName("Home");
					inventoryData147.SetIconFilename("barcelona_home_socks_thumb");
					inventoryData147.SetTextureMaterial("Barcelona_home_socks");
					inventoryData147.SetLeagueType(3);
					inventoryData147.SetReqLevelToUnlock(18);
					inventoryData147.SetReqAchievementToUnlock(9);
					inventoryData147.SetReqCoinsToUnlock(calculate_SocksPrice(18));
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData147);
					InventoryData inventoryData148 = new InventoryData();
					inventoryData148.SetName("Away");
					inventoryData148.SetIconFilename("barcelona_away_socks_thumb");
					inventoryData148.SetTextureMaterial("Barcelona_away_socks");
					inventoryData148.SetLeagueType(3);
					inventoryData148.SetReqLevelToUnlock(18);
					inventoryData148.SetReqAchievementToUnlock(9);
					inventoryData148.SetReqCoinsToUnlock(calculate_SocksPrice(18));
					// ID 155 ends with six items at level 18.
					teamData.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData148);
				}
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("156") == 0)
			{
				teamData.GetLogo().SetFilename("villareal");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("170") == 0)
			{
				teamData.GetLogo().SetFilename("565px-Olympiakos4");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("188") == 0)
			{
				teamData.GetLogo().SetFilename("Ajax_Amsterdam");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("220") == 0)
			{
				teamData.GetLogo().SetFilename("481px-Galatasaray_Sports_Club_Logo");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("230") == 0)
			{
				teamData.GetLogo().SetFilename("frankfrut");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("257") == 0)
			{
				teamData.GetLogo().SetFilename("valla");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("233") == 0)
			{
				// The "233" test follows "257". Numeric order plays no part, because the chain
				// only asks whether two strings are equal.
				teamData.GetLogo().SetFilename("alme");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("357") == 0)
			{
				teamData.GetLogo().SetFilename("celta");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("537") == 0)
			{
				teamData.GetLogo().SetFilename("FC_Porto");
			}
			else if (mTeams.getElementOf(i).getTeamid().CompareTo("548") == 0)
			{
				// This is the last branch. An ID equal to none of the strings above leaves
				// teamData with only its ID and name, and that teamData is still added below.
				teamData.GetLogo().SetFilename("Zenit_2013_arrow");
			}
			// Every element is added whether or not any branch matched. Unmatched IDs are added
			// with no logo filename set here and no kit.
			TeamDataList.Add(teamData);
		}
		// The default club is added after all mTeams entries, so it is always the last element
		// this call appends.
		TeamData defaultTeam = new TeamData();
		// The ID "9999" is a fixed string. A team in mTeams with the same ID would give two
		// entries sharing it.
		defaultTeam.SetID("9999");
		// The ID and name are both fixed strings, so every call to this method builds a default
		// club identical to the one from any earlier call.
		defaultTeam.SetName("SS_Club");
		// The default club gets a different inventory type value from the kit clubs and is the
		// only one given a shoes slot here.
		defaultTeam.SetInventoryTypeUsed(15);
		// Unlike the club blocks, these also check that GetInventory() itself is non-null before
		// use.
		if (defaultTeam.GetInventory() != null && defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP) != null)
		{
			// As in the club blocks, a missing list only skips the Clear; the default shirt is
			// still added to the slot.
			if (defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData() != null)
			{
				defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetListData().Clear();
			}
			InventoryData inventoryData149 = new InventoryData();
			// Default piece names carry the piece word, unlike club kit items, which are named
			// only Home or Away. Each default slot gets one such item, except the shoes slot,
			// which gets ten.
			inventoryData149.SetName("Default_Shirt");
			inventoryData149.SetIconFilename("shirt_default");
			inventoryData149.SetTextureMaterial("Default_shirt");
			// League type 0 is used only on the default club's items, which sets them apart from
			// the club kits' values of 2 to 6.
			inventoryData149.SetLeagueType(0);
			// Default pieces use -1 for level and achievement and 0 coins, which sets them apart
			// from every priced item.
			inventoryData149.SetReqLevelToUnlock(-1);
			inventoryData149.SetReqAchievementToUnlock(-1);
			// A price of 0 is passed directly rather than through calculate_ShirtPrice, so the
			// default shirt stays free whatever that function returns.
			inventoryData149.SetReqCoinsToUnlock(0);
			// After this call the default shirt slot holds one entry, at index 0.
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).AddData(inventoryData149);
		}
		// Each default slot repeats the same null checks. If GetInventory() returns null, all four
		// blocks are skipped, and the default club is still added and saved with only its ID, name
		// and inventory type value.
		if (defaultTeam.GetInventory() != null && defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM) != null)
		{
			if (defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData() != null)
			{
				defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetListData().Clear();
			}
			InventoryData inventoryData150 = new InventoryData();
			inventoryData150.SetName("Default_Short");
			inventoryData150.SetIconFilename("short_default");
			inventoryData150.SetTextureMaterial("Default_shorts");
			inventoryData150.SetLeagueType(0);
			inventoryData150.SetReqLevelToUnlock(-1);
			inventoryData150.SetReqAchievementToUnlock(-1);
			inventoryData150.SetReqCoinsToUnlock(0);
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).AddData(inventoryData150);
		}
		// The socks block follows the shirt and shorts blocks: clear the list if it exists, then
		// add one free default item.
		if (defaultTeam.GetInventory() != null && defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS) != null)
		{
			if (defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData() != null)
			{
				defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetListData().Clear();
			}
			InventoryData inventoryData151 = new InventoryData();
			inventoryData151.SetName("Default_Socks");
			inventoryData151.SetIconFilename("socks_default");
			inventoryData151.SetTextureMaterial("Default_socks");
			inventoryData151.SetLeagueType(0);
			inventoryData151.SetReqLevelToUnlock(-1);
			inventoryData151.SetReqAchievementToUnlock(-1);
			inventoryData151.SetReqCoinsToUnlock(0);
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).AddData(inventoryData151);
		}
		// Boots are added only to the default club; the club kits above add no shoes.
		if (defaultTeam.GetInventory() != null && defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES) != null)
		{
			// Clearing before the ten AddData calls is what fixes the Default item at index 0 and
			// Ver1 to Ver9 at indexes 1 to 9.
			if (defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetListData() != null)
			{
				defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetListData().Clear();
			}
			InventoryData inventoryData152 = new InventoryData();
			// The default boots are free with -1 requirements like the other default pieces, and
			// they sit first in the list.
			inventoryData152.SetName("Default_Shoes");
			inventoryData152.SetIconFilename("shoes_default");
			inventoryData152.SetTextureMaterial("Default_shoes");
			inventoryData152.SetLeagueType(0);
			inventoryData152.SetReqLevelToUnlock(-1);
			inventoryData152.SetReqAchievementToUnlock(-1);
			inventoryData152.SetReqCoinsToUnlock(0);
			// List order is Default, then Ver1 to Ver9. Code reading shoes by index depends on
			// that order.
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData152);
			InventoryData inventoryData153 = new InventoryData();
			// Boot names are Ver followed by a number, and the icon and material strings carry the
			// same number. The list index, the name's number and the asset number therefore agree;
			// for example, Ver1 sits at index 1 with icon number 1.
			inventoryData153.SetName("Ver1");
			inventoryData153.SetIconFilename("shoes_1");
			inventoryData153.SetTextureMaterial("shoes_ver1");
			inventoryData153.SetLeagueType(0);
			// Boot levels rise by two from Ver1 to Ver5 (3, 5, 7, 9, 11) and again from Ver7 to
			// Ver9 (13, 15, 17). Achievements rise by one from Ver1 to Ver9, from 2 to 10.
			inventoryData153.SetReqLevelToUnlock(3);
			inventoryData153.SetReqAchievementToUnlock(2);
			// Boot prices come from calculate_ShoesPrice of the level, so Ver1 at level 3 costs
			// calculate_ShoesPrice(3).
			inventoryData153.SetReqCoinsToUnlock(calculate_ShoesPrice(3));
			// Ver1 lands at index 1, after the Default boots.
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData153);
			InventoryData inventoryData154 = new InventoryData();
			inventoryData154.SetName("Ver2");
			inventoryData154.SetIconFilename("shoes_2");
			inventoryData154.SetTextureMaterial("shoes_ver2");
			inventoryData154.SetLeagueType(0);
			inventoryData154.SetReqLevelToUnlock(5);
			inventoryData154.SetReqAchievementToUnlock(3);
			// Ver2 at level 5 costs calculate_ShoesPrice(5). The shirts of IDs 62, 239 and 123
			// pass the same 5 to calculate_ShirtPrice, but the two functions are separate, so the
			// prices need not match.
			inventoryData154.SetReqCoinsToUnlock(calculate_ShoesPrice(5));
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData154);
			InventoryData inventoryData155 = new InventoryData();
			inventoryData155.SetName("Ver3");
			inventoryData155.SetIconFilename("shoes_3");
			inventoryData155.SetTextureMaterial("shoes_ver3");
			inventoryData155.SetLeagueType(0);
			inventoryData155.SetReqLevelToUnlock(7);
			inventoryData155.SetReqAchievementToUnlock(4);
			inventoryData155.SetReqCoinsToUnlock(calculate_ShoesPrice(7));
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData155);
			InventoryData inventoryData156 = new InventoryData();
			inventoryData156.SetName("Ver4");
			inventoryData156.SetIconFilename("shoes_4");
			inventoryData156.SetTextureMaterial("shoes_ver4");
			inventoryData156.SetLeagueType(0);
			inventoryData156.SetReqLevelToUnlock(9);
			inventoryData156.SetReqAchievementToUnlock(5);
			inventoryData156.SetReqCoinsToUnlock(calculate_ShoesPrice(9));
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData156);
			InventoryData inventoryData157 = new InventoryData();
			inventoryData157.SetName("Ver5");
			inventoryData157.SetIconFilename("shoes_5");
			inventoryData157.SetTextureMaterial("shoes_ver5");
			inventoryData157.SetLeagueType(0);
			inventoryData157.SetReqLevelToUnlock(11);
			inventoryData157.SetReqAchievementToUnlock(6);
			inventoryData157.SetReqCoinsToUnlock(calculate_ShoesPrice(11));
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData157);
			InventoryData inventoryData158 = new InventoryData();
			inventoryData158.SetName("Ver6");
			inventoryData158.SetIconFilename("shoes_6");
			inventoryData158.SetTextureMaterial("shoes_ver6");
			inventoryData158.SetLeagueType(0);
			// Ver6 sets level 1 with 7 achievements. Its list index of 6 comes from the order of
			// the add calls, not from its level or price.
			inventoryData158.SetReqLevelToUnlock(1);
			inventoryData158.SetReqAchievementToUnlock(7);
			// This entry sets its price as a literal 100 coins rather than deriving it from its
			// level, so changes to calculate_ShoesPrice do not affect it.
			inventoryData158.SetReqCoinsToUnlock(100);
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData158);
			InventoryData inventoryData159 = new InventoryData();
			inventoryData159.SetName("Ver7");
			inventoryData159.SetIconFilename("shoes_7");
			inventoryData159.SetTextureMaterial("shoes_ver7");
			inventoryData159.SetLeagueType(0);
			// Ver7 at level 13 passes 13 to calculate_ShoesPrice, the same level the club with ID
			// 6 uses for its kit.
			inventoryData159.SetReqLevelToUnlock(13);
			inventoryData159.SetReqAchievementToUnlock(8);
			inventoryData159.SetReqCoinsToUnlock(calculate_ShoesPrice(13));
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData159);
			InventoryData inventoryData160 = new InventoryData();
			inventoryData160.SetName("Ver8");
			inventoryData160.SetIconFilename("shoes_8");
			inventoryData160.SetTextureMaterial("shoes_ver8");
			inventoryData160.SetLeagueType(0);
			inventoryData160.SetReqLevelToUnlock(15);
			inventoryData160.SetReqAchievementToUnlock(9);
			inventoryData160.SetReqCoinsToUnlock(calculate_ShoesPrice(15));
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData160);
			InventoryData inventoryData161 = new InventoryData();
			inventoryData161.SetName("Ver9");
			inventoryData161.SetIconFilename("shoes_9");
			inventoryData161.SetTextureMaterial("shoes_ver9");
			inventoryData161.SetLeagueType(0);
			// Ver9 has the highest boot requirements, level 17 and 10 achievements, and it is the
			// last item added, at index 9.
			inventoryData161.SetReqLevelToUnlock(17);
			inventoryData161.SetReqAchievementToUnlock(10);
			inventoryData161.SetReqCoinsToUnlock(calculate_ShoesPrice(17));
			// After this call the shoes slot holds ten entries, at indexes 0 to 9, and the default
			// club's inventory is complete.
			defaultTeam.GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).AddData(inventoryData161);
		}
		// The default club is added before saving, so the saved data includes it.
		TeamDataList.Add(defaultTeam);
		// SaveData runs once after the whole list is built. If an exception is thrown earlier in
		// this method, nothing is saved by this call, but any clubs already added stay in
		// TeamDataList.
		SaveData();
	}
}
