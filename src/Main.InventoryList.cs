/*
 * Turns per-team inventory data and a fixed national kit table into InventoryDataArrange entries
 * for the shop. Lock changes made during the pass are written back into TeamDataList, so they
 * outlast the list itself. Team entries get IDs built from the team ID, the slot index and a
 * category digit, while national entries use fixed five-digit IDs. National coin prices come from
 * calculate_ShirtPrice, calculate_ShortPrice and calculate_SocksPrice, each given the entry's own
 * required level. ChangeCurrentAvatar searches the finished list for the equipped IDs, which is
 * why it is called only after every entry has been added.
 */
using UnityEngine;

public partial class Main : MonoBehaviour
{
    /// <summary>
    /// Builds the shop list by appending to InventoryList and then sets _invDataReady. Nothing here
    /// clears InventoryList, so each call appends another full set of entries. Team entries come
    /// first, then the fixed national kits, then the newbie avatar check.
    /// </summary>
    public void CreateInventoryList()
    {
        // Teams are visited in TeamDataList order, so their entries keep that order in
        // InventoryList ahead of every national kit.
        for (int i = 0; i < TeamDataList.Count; i++)
        {
            // Team "9999" is the template team. Only its default kit pieces and all of its shoes
            // reach the list. Every other team falls to the else branch, which lists all tops,
            // bottoms and socks but no shoes.
            if (TeamDataList[i].GetID().CompareTo("9999") == 0)
            {
                // A team without an inventory adds nothing and is skipped without error.
                if (TeamDataList[i].GetInventory() != null)
                {
                    //add shirt
                    for (int j = 0; j < TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetTotalData(); j++)
                    {
                        // Only the entry named exactly "Default_Shirt" is listed for the template
                        // team. The match is case-sensitive, and any other template shirt is left
                        // out and keeps its stored unlocked state.
                        if (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetName() == "Default_Shirt")
                        {
                            // The unlock must come before the InventoryDataArrange is built,
                            // because IsUnlocked() is read again as an argument below. Swapping
                            // the two lines would list the default shirt as locked on a fresh
                            // inventory.
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).SetUnlocked(true);
                            // The ID is the team ID, then the slot index j, then the category
                            // digit. For example, team "9999" at j = 0 gives "999902". Category 2
                            // is a top, 3 a bottom, 4 socks and 5 shoes, and the same digit is
                            // passed as the second argument.
                            InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "2", 2, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetLeagueType(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetName(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetTextureMaterial(),
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetReqLevelToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetReqAchievementToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetReqCoinsToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).IsUnlocked(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetIconFilename()));

                        }
                    }
                    // add short
                    for (int j = 0; j < TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetTotalData(); j++)
                    {
                        // Only "Default_Short" is taken from the template bottoms. Other names are
                        // neither listed nor changed.
                        if (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetName() == "Default_Short")
                        {
                            // The unlock has to precede the constructor call for the same reason
                            // as the shirt: IsUnlocked() is read afterwards.
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).SetUnlocked(true);
                            // Category 3 shows up both as the ID suffix and as the second
                            // argument. For example, team "9999" at j = 1 gives "999913".
                            InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "3",3, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetLeagueType(),
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetName(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetTextureMaterial(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetReqLevelToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetReqAchievementToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetReqCoinsToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).IsUnlocked(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetIconFilename()));

                        }
                    }
                    // add socks
                    for (int j = 0; j <TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetTotalData(); j++)
                    {
                        // Only "Default_Socks" is taken from the template socks.
                        if (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetName() == "Default_Socks")
                        {
                            // The unlock is set before IsUnlocked() is read for the listed entry.
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).SetUnlocked(true);
                            // Category 4 is used for socks. For example, team "9999" at j = 0
                            // gives "999904".
                            InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "4", 4, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetLeagueType(),
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetName(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetTextureMaterial(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetReqLevelToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetReqAchievementToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetReqCoinsToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).IsUnlocked(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetIconFilename()));

                        }
                    }
                    // add shoes
                    for (int j = 0; j < TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetTotalData(); j++)
                    {
                        // Unlike the other template categories, every shoe entry is listed, not
                        // just the default. The switch only adjusts lock state first. A name
                        // outside these cases keeps whatever unlocked state it already had.
                        switch (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetName())
                        {
                            // The default shoes are always owned.
                            case "Default_Shoes":
                                // This write goes into the stored shoe data itself, so the default
                                // shoes stay owned in TeamDataList as well as in the entry built
                                // below.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(true);
                                break;
                            // "Ver1" through "Ver9" are forced locked on every call, even if they
                            // were unlocked before this method ran. Each case is a separate
                            // literal match.
                            case "Ver1":
                                // The lock is written back into the team data, so a shoe unlocked
                                // earlier reads as locked to any code that checks it after this
                                // pass, not only in this list.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver2":
                                // Same forced relock as Ver1. The name must match exactly, so
                                // "ver2" or "Ver2 " would keep its old state.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver3":
                                // Ver3 is relocked here, and the entry built after the switch
                                // lists it with unlocked false.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver4":
                                // Ver4 is relocked. Its coin price still comes from
                                // GetReqCoinsToUnlock, not from calculate_ShoesPrice.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver5":
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver6":
                                // Ver6 to Ver9 repeat the same relock, each as its own case with
                                // its own break.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver7":
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver8":
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                            case "Ver9":
                                // Ver9 is the last name that gets relocked; a Ver10 would pass
                                // through the switch untouched and keep its stored state.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).SetUnlocked(false);
                                break;
                                    
                        }
                        // This add sits outside the switch, so it runs for every shoe. It reads
                        // IsUnlocked() after the switch has set the state. Shoes use category 5.
                        // For example, team "9999" at j = 2 gives "999925".
                        InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "5", 5, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetLeagueType(),
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetName(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetTextureMaterial(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetReqLevelToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetReqAchievementToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetReqCoinsToUnlock(), 
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).IsUnlocked(),
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SHOES).GetData(j).GetIconFilename()));
                    }
                }
            }
            else
            {
                // For non-template teams, every top, bottom and sock entry is listed whatever its
                // name. Shoes are not listed for these teams.
                if (TeamDataList[i].GetInventory() != null)
                {
                    //check jersey
                    for (int j = 0; j < TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetTotalData(); j++)
                    {
                        //lock 2nd and 3rd jersey
                        switch (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetName())
                        {
                            // Only the exact names "Home" and "Away" are relocked on every call.
                            // Entries with any other name are listed with their current state
                            // unchanged.
                            case "Home":
                                // Writes locked into the team's stored top, so a Home top reads as
                                // locked again after every rebuild, even if it had been unlocked.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).SetUnlocked(false);
                                break;
                            case "Away":
                                // Because this runs before the add, the Away top is always listed
                                // with unlocked false.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).SetUnlocked(false);
                                break;
                                   
                        }
                            

                        // The add happens for every entry, after the switch, so the listed lock
                        // state already reflects the relock. The ID uses the same team ID + j +
                        // "2" pattern as the template shirts.
                        InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "2", 2, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetLeagueType(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetName(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetTextureMaterial(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetReqLevelToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetReqAchievementToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetReqCoinsToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).IsUnlocked(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_TOP).GetData(j).GetIconFilename()));
                    }
                    //check bottom
                    for (int j = 0; j < TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetTotalData(); j++)
                    {
                        //lock 2nd and 3rd jersey
                        switch (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetName())
                        {
                            // Bottoms follow the same rule as tops: "Home" and "Away" are
                            // relocked, and other names are left as they are.
                            case "Home":
                                // A bottom named Home is relocked in the stored data before it is
                                // listed with category 3.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).SetUnlocked(false);
                                break;
                            case "Away":
                                // Away bottoms are likewise listed as locked on every rebuild.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).SetUnlocked(false);
                                break;

                        }


 

                        // Bottoms use category 3. For example, team "0101" at j = 0 gives
                        // "010103".
                        InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "3", 3, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetLeagueType(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetName(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetTextureMaterial(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetReqLevelToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetReqAchievementToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetReqCoinsToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).IsUnlocked(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_JERSEY_BOTTOM).GetData(j).GetIconFilename()));
                    }
                    //socks
                    for (int j = 0; j < TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetTotalData(); j++)
                    {
                        //lock 2nd and 3rd jersey
                        switch (TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetName())
                        {
                            // Socks follow the same Home/Away relock rule.
                            case "Home":
                                // Home socks are relocked before their category 4 entry is built.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).SetUnlocked(false);
                                break;
                            case "Away":
                                // Away socks are relocked; the match is exact and case-sensitive,
                                // as it is for tops and bottoms.
                                TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).SetUnlocked(false);
                                break;

                        }




                        // Socks use category 4. As with tops and bottoms, the entry is listed
                        // whatever its name.
                        InventoryList.Add(new InventoryDataArrange(TeamDataList[i].GetID() + j.ToString() + "4", 4, TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetLeagueType(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetName(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetTextureMaterial(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetReqLevelToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetReqAchievementToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetReqCoinsToUnlock(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).IsUnlocked(),
                            TeamDataList[i].GetInventory().GetInventoryType(INVENTORY_TYPE.IT_SOCKS).GetData(j).GetIconFilename()));
                    }
                }

            }
        }

        //add the national team inventory
        InventoryList.Add(new InventoryDataArrange("90002", 2, 1, "Argentina_Home", "argentina home", 15, 6, calculate_ShirtPrice(15), false, "argentina_home_shirt_tb"));
        // National kits use fixed IDs built as "9", a two-digit nation number, a variant digit (0
        // home, 1 away) and the category digit. For example, "90012" is nation 00, away, shirt.
        // The arguments are: ID, category, league type 1, name, material name, required level,
        // required achievements, coin price, unlocked false, and icon name. The price is always
        // computed from the same number as the required level, so changing one without the other
        // breaks that pairing.
        InventoryList.Add(new InventoryDataArrange("90012", 2, 1, "Argentina_Away", "argentina away shirt", 15, 6, calculate_ShirtPrice(15), false, "argentina_away_shirt_tb"));
        // Home short of nation 00. In "90003" the variant digit 0 marks home and the final 3 marks
        // the short category, and calculate_ShortPrice(15) gives (15 - 1) * 150 = 2100 coins.
        InventoryList.Add(new InventoryDataArrange("90003", 3, 1, "Argentina_Home", "argentina home short", 15, 6, calculate_ShortPrice(15), false, "argentina_home_short_tb"));
        // The away short "90013" differs only in its variant digit and names; its price is the
        // same 2100 because its level is the same.
        InventoryList.Add(new InventoryDataArrange("90013", 3, 1, "Argentina_Away", "argentina away short", 15, 6, calculate_ShortPrice(15), false, "argentina_away_short_tb"));
        // Home socks use category 4. calculate_SocksPrice(15) gives 14 * 50 = 700, a third of the
        // short price at this level.
        InventoryList.Add(new InventoryDataArrange("90004", 4, 1, "Argentina_Home", "argentina home socks", 15, 6, calculate_SocksPrice(15), false, "argentina_home_socks_tb"));
        // Away socks "90014" also cost 700, and like the shirts they keep level 15 and 6
        // achievements.
        InventoryList.Add(new InventoryDataArrange("90014", 4, 1, "Argentina_Away", "argentina away socks", 15, 6, calculate_SocksPrice(15), false, "argentina_away_socks_tb"));



        // Nation 01. Here level 8 and achievement count 3 apply to all six pieces. Each piece's
        // price comes from the calculator for its own category, fed level 8.
        InventoryList.Add(new InventoryDataArrange("90102", 2, 1, "Belgium Home", "belgium home shirt", 8, 3, calculate_ShirtPrice(8), false, "belgium_home_shirt_tb"));
        // Away shirt "90112" is nation 01, variant 1, category 2. calculate_ShirtPrice(8) gives (8
        // - 1) * 200 = 1400.
        InventoryList.Add(new InventoryDataArrange("90112", 2, 1, "Belgium Away", "belgium away shirt", 8, 3, calculate_ShirtPrice(8), false, "belgium_away_shirt_tb"));
        // Home short "90103" at level 8 costs 7 * 150 = 1050.
        InventoryList.Add(new InventoryDataArrange("90103", 3, 1, "Belgium Home", "belgium home short", 8, 3, calculate_ShortPrice(8), false, "belgium_home_short_tb"));
        // Away short "90113" has the same 1050 coins and the same level and achievement gate.
        InventoryList.Add(new InventoryDataArrange("90113", 3, 1, "Belgium Away", "belgium away short", 8, 3, calculate_ShortPrice(8), false, "belgium_away_short_tb"));
        // Home socks "90104" cost 7 * 50 = 350.
        InventoryList.Add(new InventoryDataArrange("90104", 4, 1, "Belgium Home", "belgium home socks", 8, 3, calculate_SocksPrice(8), false, "belgium_home_socks_tb"));
        // Away socks "90114" cost 350 and are the last of nation 01's six entries.
        InventoryList.Add(new InventoryDataArrange("90114", 4, 1, "Belgium Away", "belgium away socks", 8, 3, calculate_SocksPrice(8), false, "belgium_away_socks_tb"));

        // Nation 02. The icon names are passed exactly as written, because they are looked up by
        // name.
        InventoryList.Add(new InventoryDataArrange("90202", 2, 1, "Brazil Home", "brazil home shirt", 17, 4, calculate_ShirtPrice(17), false, "brasil_home_shirt_tb"));
        // Away shirt "90212" is at level 17, so calculate_ShirtPrice gives 16 * 200 = 3200, the
        // second-highest shirt price in this table.
        InventoryList.Add(new InventoryDataArrange("90212", 2, 1, "Brazil Away", "brazil away shirt", 17, 4, calculate_ShirtPrice(17), false, "brasil_away_shirt_tb"));
        // Home short "90203" costs 16 * 150 = 2400 coins.
        InventoryList.Add(new InventoryDataArrange("90203", 3, 1, "Brazil Home", "brazil home short", 17, 4, calculate_ShortPrice(17), false, "brasil_home_short_tb"));
        // Away short "90213" also costs 2400.
        InventoryList.Add(new InventoryDataArrange("90213", 3, 1, "Brazil Away", "brazil away short", 17, 4, calculate_ShortPrice(17), false, "brasil_away_short_tb"));
        // Home socks "90204" cost 16 * 50 = 800.
        InventoryList.Add(new InventoryDataArrange("90204", 4, 1, "Brazil Home", "brazil home socks", 17, 4, calculate_SocksPrice(17), false, "brasil_home_socks_tb"));
        // Away socks "90214" cost 800 and need the same 4 achievements as the rest of the block.
        InventoryList.Add(new InventoryDataArrange("90214", 4, 1, "Brazil Away", "brazil away socks", 17, 4, calculate_SocksPrice(17), false, "brasil_away_socks_tb"));

        // Nation 03. All six pieces share required level 10 and achievement count 11.
        InventoryList.Add(new InventoryDataArrange("90302", 2, 1, "England Home", "england home", 10, 11, calculate_ShirtPrice(10), false, "england_home_shirt_tb"));
        // Away shirt "90312": level 10 gives 9 * 200 = 1800 coins. The achievement count of 11
        // plays no part in the price.
        InventoryList.Add(new InventoryDataArrange("90312", 2, 1, "England Away", "england away", 10, 11, calculate_ShirtPrice(10), false, "england_away_shirt_tb"));
        // Home short "90303" costs 9 * 150 = 1350.
        InventoryList.Add(new InventoryDataArrange("90303", 3, 1, "England Home", "england home short", 10, 11, calculate_ShortPrice(10), false, "england_home_short_tb"));
        // Away short "90313" also costs 1350.
        InventoryList.Add(new InventoryDataArrange("90313", 3, 1, "England Away", "england away short", 10, 11, calculate_ShortPrice(10), false, "england_away_short_tb"));
        // Home socks "90304" cost 9 * 50 = 450.
        InventoryList.Add(new InventoryDataArrange("90304", 4, 1, "England Home", "england home socks", 10, 11, calculate_SocksPrice(10), false, "england_home_socks_tb"));
        // Away socks "90314" cost 450.
        InventoryList.Add(new InventoryDataArrange("90314", 4, 1, "England Away", "england away socks", 10, 11, calculate_SocksPrice(10), false, "england_away_socks_tb"));

        // Nation 04. For example, "90413" is the home/away digit 1 (away) plus category 3 (short).
        InventoryList.Add(new InventoryDataArrange("90402", 2, 1, "France Home", "france home", 14, 9, calculate_ShirtPrice(14), false, "france_home_shirt_tb"));
        // Away shirt "90412" is at level 14, so it costs 13 * 200 = 2600.
        InventoryList.Add(new InventoryDataArrange("90412", 2, 1, "France Away", "france away shirt", 14, 9, calculate_ShirtPrice(14), false, "france_away_shirt_tb"));
        // Home short "90403" costs 13 * 150 = 1950.
        InventoryList.Add(new InventoryDataArrange("90403", 3, 1, "France Home", "france home short", 14, 9, calculate_ShortPrice(14), false, "france_home_short_tb"));
        // This is the "90413" entry traced in the block comment; it costs 1950 coins, the same as
        // the home short.
        InventoryList.Add(new InventoryDataArrange("90413", 3, 1, "France Away", "france away short", 14, 9, calculate_ShortPrice(14), false, "france_away_short_tb"));
        // Home socks "90404" cost 13 * 50 = 650.
        InventoryList.Add(new InventoryDataArrange("90404", 4, 1, "France Home", "france home socks", 14, 9, calculate_SocksPrice(14), false, "france_home_socks_tb"));
        // Away socks "90414" cost 650.
        InventoryList.Add(new InventoryDataArrange("90414", 4, 1, "France Away", "france away socks", 14, 9, calculate_SocksPrice(14), false, "france_away_socks_tb"));

        // Nation 05 requires level 16 and 13 achievements.
        InventoryList.Add(new InventoryDataArrange("90502", 2, 1, "Germany Home", "germany home", 16, 13, calculate_ShirtPrice(16), false, "germany_home_shirt_tb"));
        // Away shirt "90512" costs (16 - 1) * 200 = 3000.
        InventoryList.Add(new InventoryDataArrange("90512", 2, 1, "Germany Away", "germany away", 16, 13, calculate_ShirtPrice(16), false, "germany_away_shirt_tb"));
        // Home short "90503" costs 15 * 150 = 2250.
        InventoryList.Add(new InventoryDataArrange("90503", 3, 1, "Germany Home", "germany home short", 16, 13, calculate_ShortPrice(16), false, "germany_home_short_tb"));
        // Away short "90513" also costs 2250.
        InventoryList.Add(new InventoryDataArrange("90513", 3, 1, "Germany Away", "germany away short", 16, 13, calculate_ShortPrice(16), false, "germany_away_short_tb"));
        // Home socks "90504" cost 15 * 50 = 750.
        InventoryList.Add(new InventoryDataArrange("90504", 4, 1, "Germany Home", "germany home socks", 16, 13, calculate_SocksPrice(16), false, "germany_home_socks_tb"));
        // Away socks "90514" cost 750. The 13-achievement gate is the second highest in the table,
        // after nation 31's 15.
        InventoryList.Add(new InventoryDataArrange("90514", 4, 1, "Germany Away", "germany away socks", 16, 13, calculate_SocksPrice(16), false, "germany_away_socks_tb"));

        // Nation 06 requires level 11 and 4 achievements.
        InventoryList.Add(new InventoryDataArrange("90602", 2, 1, "Italy Home", "italy home", 11, 4, calculate_ShirtPrice(11), false, "italy_home_shirt_tb"));
        // Away shirt "90612": level 11 gives 10 * 200 = 2000.
        InventoryList.Add(new InventoryDataArrange("90612", 2, 1, "Italy Away", "italy away shirt", 11, 4, calculate_ShirtPrice(11), false, "italy_away_shirt_tb"));
        // Home short "90603" costs 10 * 150 = 1500.
        InventoryList.Add(new InventoryDataArrange("90603", 3, 1, "Italy Home", "italy home short", 11, 4, calculate_ShortPrice(11), false, "italy_home_short_tb"));
        // Away short "90613" also costs 1500.
        InventoryList.Add(new InventoryDataArrange("90613", 3, 1, "Italy Away", "italy away short", 11, 4, calculate_ShortPrice(11), false, "italy_away_short_tb"));
        // Home socks "90604" cost 10 * 50 = 500.
        InventoryList.Add(new InventoryDataArrange("90604", 4, 1, "Italy Home", "italy home socks", 11, 4, calculate_SocksPrice(11), false, "italy_home_socks_tb"));
        // Away socks "90614" cost 500.
        InventoryList.Add(new InventoryDataArrange("90614", 4, 1, "Italy Away", "italy away socks", 11, 4, calculate_SocksPrice(11), false, "italy_away_socks_tb"));

        // Nation 07 requires level 6 and 3 achievements.
        InventoryList.Add(new InventoryDataArrange("90702", 2, 1, "Japan Home", "japan home shirt", 6, 3, calculate_ShirtPrice(6), false, "japan_home_shirt_tb"));
        // Away shirt "90712" costs 5 * 200 = 1000 at level 6.
        InventoryList.Add(new InventoryDataArrange("90712", 2, 1, "Japan Away", "japan away shirt", 6, 3, calculate_ShirtPrice(6), false, "japan_away_shirt_tb"));
        // Home short "90703" costs 5 * 150 = 750.
        InventoryList.Add(new InventoryDataArrange("90703", 3, 1, "Japan Home", "japan home short", 6, 3, calculate_ShortPrice(6), false, "japan_home_short_tb"));
        // Away short "90713" also costs 750.
        InventoryList.Add(new InventoryDataArrange("90713", 3, 1, "Japan Away", "japan away short", 6, 3, calculate_ShortPrice(6), false, "japan_away_short_tb"));
        // Home socks "90704" cost 5 * 50 = 250.
        InventoryList.Add(new InventoryDataArrange("90704", 4, 1, "Japan Home", "japan home socks", 6, 3, calculate_SocksPrice(6), false, "japan_home_socks_tb"));
        // Away socks "90714" cost 250.
        InventoryList.Add(new InventoryDataArrange("90714", 4, 1, "Japan Away", "japan away socks", 6, 3, calculate_SocksPrice(6), false, "japan_away_socks_tb"));

        // Nation 08 requires level 12 and 10 achievements.
        InventoryList.Add(new InventoryDataArrange("90802", 2, 1, "Portugal Home", "portugal home shirt", 12, 10, calculate_ShirtPrice(12), false, "portugal_home_shirt_tb"));
        // Away shirt "90812": level 12 gives 11 * 200 = 2200.
        InventoryList.Add(new InventoryDataArrange("90812", 2, 1, "Portugal Away", "portugal away shirt", 12, 10, calculate_ShirtPrice(12), false, "portugal_away_shirt_tb"));
        // Home short "90803" costs 11 * 150 = 1650.
        InventoryList.Add(new InventoryDataArrange("90803", 3, 1, "Portugal Home", "portugal home short", 12, 10, calculate_ShortPrice(12), false, "portugal_home_short_tb"));
        // Away short "90813" also costs 1650.
        InventoryList.Add(new InventoryDataArrange("90813", 3, 1, "Portugal Away", "portugal away short", 12, 10, calculate_ShortPrice(12), false, "portugal_away_short_tb"));
        // Home socks "90804" cost 11 * 50 = 550.
        InventoryList.Add(new InventoryDataArrange("90804", 4, 1, "Portugal Home", "portugal home socks", 12, 10, calculate_SocksPrice(12), false, "portugal_home_socks_tb"));
        // Away socks "90814" cost 550, with 10 achievements required like the rest of nation 08.
        InventoryList.Add(new InventoryDataArrange("90814", 4, 1, "Portugal Away", "portugal away socks", 12, 10, calculate_SocksPrice(12), false, "portugal_away_socks_tb"));

        // Nation 09 requires level 5 and 3 achievements. It is the last ID starting "90"; from
        // here the nation number runs 10 and up under "91", "92" and "93".
        InventoryList.Add(new InventoryDataArrange("90902", 2, 1, "South Korea Home", "south korea home shirt", 5, 3, calculate_ShirtPrice(5), false, "southkorea_home_shirt_tb"));
        // Away shirt "90912": level 5 gives 4 * 200 = 800.
        InventoryList.Add(new InventoryDataArrange("90912", 2, 1, "South Korea Away", "south korea away shirt", 5, 3, calculate_ShirtPrice(5), false, "southkorea_away_shirt_tb"));
        // Home short "90903" costs 4 * 150 = 600.
        InventoryList.Add(new InventoryDataArrange("90903", 3, 1, "South Korea Home", "south korea home short", 5, 3, calculate_ShortPrice(5), false, "southkorea_home_short_tb"));
        // Away short "90913" also costs 600.
        InventoryList.Add(new InventoryDataArrange("90913", 3, 1, "South Korea Away", "south korea away short", 5, 3, calculate_ShortPrice(5), false, "southkorea_away_short_tb"));
        // Home socks "90904" cost 4 * 50 = 200.
        InventoryList.Add(new InventoryDataArrange("90904", 4, 1, "South Korea Home", "south korea home socks", 5, 3, calculate_SocksPrice(5), false, "southkorea_home_socks_tb"));
        // Away socks "90914" cost 200 and are created locked, like every national entry, because
        // the argument before the icon name is always false.
        InventoryList.Add(new InventoryDataArrange("90914", 4, 1, "South Korea Away", "south korea away socks", 5, 3, calculate_SocksPrice(5), false, "southkorea_away_socks_tb"));

        // Nation 10 gives IDs "91002" to "91014".
        InventoryList.Add(new InventoryDataArrange("91002", 2, 1, "Spain Home", "spain home shirt", 13, 6, calculate_ShirtPrice(13), false, "spain_home_shirt_tb"));
        // Away shirt "91012" is nation 10, away, shirt. Level 13 gives 12 * 200 = 2400.
        InventoryList.Add(new InventoryDataArrange("91012", 2, 1, "Spain Away", "spain away shirt", 13, 6, calculate_ShirtPrice(13), false, "spain_away_shirt_tb"));
        // Home short "91003" costs 12 * 150 = 1800.
        InventoryList.Add(new InventoryDataArrange("91003", 3, 1, "Spain Home", "spain home short", 13, 6, calculate_ShortPrice(13), false, "spain_home_short_tb"));
        // Away short "91013" also costs 1800.
        InventoryList.Add(new InventoryDataArrange("91013", 3, 1, "Spain Away", "spain away short", 13, 6, calculate_ShortPrice(13), false, "spain_away_short_tb"));
        // Home socks "91004" cost 12 * 50 = 600.
        InventoryList.Add(new InventoryDataArrange("91004", 4, 1, "Spain Home", "spain home socks", 13, 6, calculate_SocksPrice(13), false, "spain_home_socks_tb"));
        // Away socks "91014" cost 600.
        InventoryList.Add(new InventoryDataArrange("91014", 4, 1, "Spain Away", "spain away socks", 13, 6, calculate_SocksPrice(13), false, "spain_away_socks_tb"));

        // Nation 11. This block's icons end in "_thumb" rather than "_tb". The names are used
        // exactly as given.
        InventoryList.Add(new InventoryDataArrange("91102", 2, 1, "Algeria_Home", "algeria_home_shirt", 2, 1, calculate_ShirtPrice(2), false, "algeria_home_shirt_thumb"));
        // Away shirt "91112": level 2 gives (2 - 1) * 200 = 200, the lowest shirt price in the
        // table.
        InventoryList.Add(new InventoryDataArrange("91112", 2, 1, "Algeria_Away", "algeria_away_shirt", 2, 1, calculate_ShirtPrice(2), false, "algeria_away_shirt_thumb"));
        // Home short "91103" costs 1 * 150 = 150. Its material and icon names both use "shorts"
        // and are passed as written.
        InventoryList.Add(new InventoryDataArrange("91103", 3, 1, "Algeria_Home", "algeria_home_shorts", 2, 1, calculate_ShortPrice(2), false, "algeria_home_shorts_thumb"));
        // Away short "91113" costs 150 coins.
        InventoryList.Add(new InventoryDataArrange("91113", 3, 1, "Algeria_Away", "algeria_away_shorts", 2, 1, calculate_ShortPrice(2), false, "algeria_away_shorts_thumb"));
        // Home socks "91104" cost 1 * 50 = 50.
        InventoryList.Add(new InventoryDataArrange("91104", 4, 1, "Algeria_Home", "algeria_home_socks", 2, 1, calculate_SocksPrice(2), false, "algeria_home_socks_thumb"));
        // Away socks "91114" cost 50, the lowest socks price in the table.
        InventoryList.Add(new InventoryDataArrange("91114", 4, 1, "Algeria_Away", "algeria_away_socks", 2, 1, calculate_SocksPrice(2), false, "algeria_away_socks_thumb"));

        // Nation 12, with the lowest requirement tier: level 2 and 1 achievement.
        InventoryList.Add(new InventoryDataArrange("91202", 2, 1, "Australia_Home", "australia home", 2, 1, calculate_ShirtPrice(2), false, "australia_home_shirt_tb"));
        // Away shirt "91212" has the same level 2 as nation 11, so it also costs 200.
        InventoryList.Add(new InventoryDataArrange("91212", 2, 1, "Australia_Away", "australia away shirt", 2, 1, calculate_ShirtPrice(2), false, "australia_away_shirt_tb"));
        // Home short "91203" costs 150 coins.
        InventoryList.Add(new InventoryDataArrange("91203", 3, 1, "Australia_Home", "australia home short", 2, 1, calculate_ShortPrice(2), false, "australia_home_short_tb"));
        // Away short "91213" costs 150 coins.
        InventoryList.Add(new InventoryDataArrange("91213", 3, 1, "Australia_Away", "australia away short", 2, 1, calculate_ShortPrice(2), false, "australia_away_short_tb"));
        // Home socks "91204" cost 50 coins.
        InventoryList.Add(new InventoryDataArrange("91204", 4, 1, "Australia_Home", "australia home socks", 2, 1, calculate_SocksPrice(2), false, "australia_home_socks_tb"));
        // Away socks "91214" cost 50 coins.
        InventoryList.Add(new InventoryDataArrange("91214", 4, 1, "Australia_Away", "australia away socks", 2, 1, calculate_SocksPrice(2), false, "australia_away_socks_tb"));

        // Nation 13 requires level 3 and 1 achievement.
        InventoryList.Add(new InventoryDataArrange("91302", 2, 1, "Bosnia_Home", "bosnia home", 3, 1, calculate_ShirtPrice(3), false, "bosnia_home_shirt_tb"));
        // Away shirt "91312": level 3 gives 2 * 200 = 400.
        InventoryList.Add(new InventoryDataArrange("91312", 2, 1, "Bosnia_Away", "bosnia away shirt", 3, 1, calculate_ShirtPrice(3), false, "bosnia_away_shirt_tb"));
        // Home short "91303" costs 2 * 150 = 300.
        InventoryList.Add(new InventoryDataArrange("91303", 3, 1, "Bosnia_Home", "bosnia home short", 3, 1, calculate_ShortPrice(3), false, "bosnia_home_short_tb"));
        // Away short "91313" also costs 300.
        InventoryList.Add(new InventoryDataArrange("91313", 3, 1, "Bosnia_Away", "bosnia away short", 3, 1, calculate_ShortPrice(3), false, "bosnia_away_short_tb"));
        // Home socks "91304" cost 2 * 50 = 100.
        InventoryList.Add(new InventoryDataArrange("91304", 4, 1, "Bosnia_Home", "bosnia home socks", 3, 1, calculate_SocksPrice(3), false, "bosnia_home_socks_tb"));
        // Away socks "91314" cost 100.
        InventoryList.Add(new InventoryDataArrange("91314", 4, 1, "Bosnia_Away", "bosnia away socks", 3, 1, calculate_SocksPrice(3), false, "bosnia_away_socks_tb"));

        // Nation 14 uses "_thumb" icon names.
        InventoryList.Add(new InventoryDataArrange("91402", 2, 1, "Cameroon_Home", "cameroon_home_shirt", 3, 1, calculate_ShirtPrice(3), false, "cameroon_home_shirt_thumb"));
        // Away shirt "91412" is at level 3, so it costs 400 coins like nation 13.
        InventoryList.Add(new InventoryDataArrange("91412", 2, 1, "Cameroon_Away", "cameroon_away_shirt", 3, 1, calculate_ShirtPrice(3), false, "cameroon_away_shirt_thumb"));
        // Home short "91403" costs 300 coins.
        InventoryList.Add(new InventoryDataArrange("91403", 3, 1, "Cameroon_Home", "cameroon_home_shorts", 3, 1, calculate_ShortPrice(3), false, "cameroon_home_shorts_thumb"));
        // Away short "91413" costs 300 coins.
        InventoryList.Add(new InventoryDataArrange("91413", 3, 1, "Cameroon_Away", "cameroon_away_shorts", 3, 1, calculate_ShortPrice(3), false, "cameroon_away_shorts_thumb"));
        // Home socks "91404" cost 100 coins.
        InventoryList.Add(new InventoryDataArrange("91404", 4, 1, "Cameroon_Home", "cameroon_home_socks", 3, 1, calculate_SocksPrice(3), false, "cameroon_home_socks_thumb"));
        // Away socks "91414" cost 100 coins.
        InventoryList.Add(new InventoryDataArrange("91414", 4, 1, "Cameroon_Away", "cameroon_away_socks", 3, 1, calculate_SocksPrice(3), false, "cameroon_away_socks_thumb"));

        // Nation 15 requires level 4 and 2 achievements.
        InventoryList.Add(new InventoryDataArrange("91502", 2, 1, "Chile_Home", "chile home", 4, 2, calculate_ShirtPrice(4), false, "chile_home_shirt_tb"));
        // Away shirt "91512": level 4 gives 3 * 200 = 600.
        InventoryList.Add(new InventoryDataArrange("91512", 2, 1, "Chile_Away", "chile away shirt", 4, 2, calculate_ShirtPrice(4), false, "chile_away_shirt_tb"));
        // Home short "91503" costs 3 * 150 = 450.
        InventoryList.Add(new InventoryDataArrange("91503", 3, 1, "Chile_Home", "chile home short", 4, 2, calculate_ShortPrice(4), false, "chile_home_short_tb"));
        // Away short "91513" also costs 450.
        InventoryList.Add(new InventoryDataArrange("91513", 3, 1, "Chile_Away", "chile away short", 4, 2, calculate_ShortPrice(4), false, "chile_away_short_tb"));
        // Home socks "91504" cost 3 * 50 = 150.
        InventoryList.Add(new InventoryDataArrange("91504", 4, 1, "Chile_Home", "chile home socks", 4, 2, calculate_SocksPrice(4), false, "chile_home_socks_tb"));
        // Away socks "91514" cost 150.
        InventoryList.Add(new InventoryDataArrange("91514", 4, 1, "Chile_Away", "chile away socks", 4, 2, calculate_SocksPrice(4), false, "chile_away_socks_tb"));

        // Nation 16 requires level 3 and 1 achievement.
        InventoryList.Add(new InventoryDataArrange("91602", 2, 1, "Colombia_Home", "colombia home", 3, 1, calculate_ShirtPrice(3), false, "colombia_home_shirt_tb"));
        // Away shirt "91612" is at level 3, so it costs 400 coins.
        InventoryList.Add(new InventoryDataArrange("91612", 2, 1, "Colombia_Away", "colombia away shirt", 3, 1, calculate_ShirtPrice(3), false, "colombia_away_shirt_tb"));
        // Home short "91603" costs 300 coins.
        InventoryList.Add(new InventoryDataArrange("91603", 3, 1, "Colombia_Home", "colombia home short", 3, 1, calculate_ShortPrice(3), false, "colombia_home_short_tb"));
        // Away short "91613" costs 300 coins.
        InventoryList.Add(new InventoryDataArrange("91613", 3, 1, "Colombia_Away", "colombia away short", 3, 1, calculate_ShortPrice(3), false, "colombia_away_short_tb"));
        // Home socks "91604" cost 100 coins.
        InventoryList.Add(new InventoryDataArrange("91604", 4, 1, "Colombia_Home", "colombia home socks", 3, 1, calculate_SocksPrice(3), false, "colombia_home_socks_tb"));
        // Away socks "91614" cost 100 coins.
        InventoryList.Add(new InventoryDataArrange("91614", 4, 1, "Colombia_Away", "colombia away socks", 3, 1, calculate_SocksPrice(3), false, "colombia_away_socks_tb"));

        // Nation 17 uses "_thumb" icons and requires level 3 and 2 achievements.
        InventoryList.Add(new InventoryDataArrange("91702", 2, 1, "Costa Rica Home", "costarica_home_shirt", 3, 2, calculate_ShirtPrice(3), false, "costarica_home_shirt_thumb"));
        // Away shirt "91712" is at level 3 and costs 400 coins; it differs from nations 13 and 16
        // only in its achievement count of 2.
        InventoryList.Add(new InventoryDataArrange("91712", 2, 1, "Costa Rica Away", "costarica_away_shirt", 3, 2, calculate_ShirtPrice(3), false, "costarica_away_shirt_thumb"));
        // Home short "91703" costs 2 * 150 = 300.
        InventoryList.Add(new InventoryDataArrange("91703", 3, 1, "Costa Rica Home", "costarica_home_shorts", 3, 2, calculate_ShortPrice(3), false, "costarica_home_shorts_thumb"));
        // Away short "91713" costs 300 coins.
        InventoryList.Add(new InventoryDataArrange("91713", 3, 1, "Costa Rica Away", "costarica_away_shorts", 3, 2, calculate_ShortPrice(3), false, "costarica_away_shorts_thumb"));
        // Home socks "91704" cost 2 * 50 = 100.
        InventoryList.Add(new InventoryDataArrange("91704", 4, 1, "Costa Rica Home", "costarica_home_socks", 3, 2, calculate_SocksPrice(3), false, "costarica_home_socks_thumb"));
        // Away socks "91714" cost 100 coins.
        InventoryList.Add(new InventoryDataArrange("91714", 4, 1, "Costa Rica Away", "costarica_away_socks", 3, 2, calculate_SocksPrice(3), false, "costarica_away_socks_thumb"));

        // Nation 18 requires level 5 and 1 achievement.
        InventoryList.Add(new InventoryDataArrange("91802", 2, 1, "Croatia Home", "croatia home", 5, 1, calculate_ShirtPrice(5), false, "croatia_home_shirt_tb"));
        // Away shirt "91812": level 5 gives 4 * 200 = 800, with only 1 achievement required.
        InventoryList.Add(new InventoryDataArrange("91812", 2, 1, "Croatia Away", "croatia away shirt", 5, 1, calculate_ShirtPrice(5), false, "croatia_away_shirt_tb"));
        // Home short "91803" costs 4 * 150 = 600.
        InventoryList.Add(new InventoryDataArrange("91803", 3, 1, "Croatia Home", "croatia home short", 5, 1, calculate_ShortPrice(5), false, "croatia_home_short_tb"));
        // Away short "91813" also costs 600.
        InventoryList.Add(new InventoryDataArrange("91813", 3, 1, "Croatia Away", "croatia away short", 5, 1, calculate_ShortPrice(5), false, "croatia_away_short_tb"));
        // Home socks "91804" cost 4 * 50 = 200.
        InventoryList.Add(new InventoryDataArrange("91804", 4, 1, "Croatia Home", "croatia home socks", 5, 1, calculate_SocksPrice(5), false, "croatia_home_socks_tb"));
        // Away socks "91814" cost 200.
        InventoryList.Add(new InventoryDataArrange("91814", 4, 1, "Croatia Away", "croatia away socks", 5, 1, calculate_SocksPrice(5), false, "croatia_away_socks_tb"));

        // Nation 19 uses "_thumb" icons.
        InventoryList.Add(new InventoryDataArrange("91902", 2, 1, "Ecuador Home", "ecuador_home_shirt", 4, 1, calculate_ShirtPrice(4), false, "ecuador_home_shirt_thumb"));
        // Away shirt "91912": level 4 gives 3 * 200 = 600.
        InventoryList.Add(new InventoryDataArrange("91912", 2, 1, "Ecuador Away", "ecuador_away_shirt", 4, 1, calculate_ShirtPrice(4), false, "ecuador_away_shirt_thumb"));
        // Home short "91903" costs 3 * 150 = 450.
        InventoryList.Add(new InventoryDataArrange("91903", 3, 1, "Ecuador Home", "ecuador_home_shorts", 4, 1, calculate_ShortPrice(4), false, "ecuador_home_shorts_thumb"));
        // Away short "91913" also costs 450.
        InventoryList.Add(new InventoryDataArrange("91913", 3, 1, "Ecuador Away", "ecuador_away_shorts", 4, 1, calculate_ShortPrice(4), false, "ecuador_away_shorts_thumb"));
        // Home socks "91904" cost 3 * 50 = 150.
        InventoryList.Add(new InventoryDataArrange("91904", 4, 1, "Ecuador Home", "ecuador_home_socks", 4, 1, calculate_SocksPrice(4), false, "ecuador_home_socks_thumb"));
        // Away socks "91914" cost 150.
        InventoryList.Add(new InventoryDataArrange("91914", 4, 1, "Ecuador Away", "ecuador_away_socks", 4, 1, calculate_SocksPrice(4), false, "ecuador_away_socks_thumb"));

        // Nation 20 starts the "92" prefix.
        InventoryList.Add(new InventoryDataArrange("92002", 2, 1, "Ghana Home", "ghana_home_shirt", 5, 1, calculate_ShirtPrice(5), false, "ghana_home_shirt_thumb"));
        // Away shirt "92012" is nation 20, away, shirt. Level 5 gives 4 * 200 = 800.
        InventoryList.Add(new InventoryDataArrange("92012", 2, 1, "Ghana Away", "ghana_away_shirt", 5, 1, calculate_ShirtPrice(5), false, "ghana_away_shirt_thumb"));
        // Home short "92003" costs 4 * 150 = 600.
        InventoryList.Add(new InventoryDataArrange("92003", 3, 1, "Ghana Home", "ghana_home_shorts", 5, 1, calculate_ShortPrice(5), false, "ghana_home_shorts_thumb"));
        // Away short "92013" also costs 600.
        InventoryList.Add(new InventoryDataArrange("92013", 3, 1, "Ghana Away", "ghana_away_shorts", 5, 1, calculate_ShortPrice(5), false, "ghana_away_shorts_thumb"));
        // Home socks "92004" cost 4 * 50 = 200.
        InventoryList.Add(new InventoryDataArrange("92004", 4, 1, "Ghana Home", "ghana_home_socks", 5, 1, calculate_SocksPrice(5), false, "ghana_home_socks_thumb"));
        // Away socks "92014" cost 200.
        InventoryList.Add(new InventoryDataArrange("92014", 4, 1, "Ghana Away", "ghana_away_socks", 5, 1, calculate_SocksPrice(5), false, "ghana_away_socks_thumb"));

        // Nation 21 requires level 9 and 6 achievements.
        InventoryList.Add(new InventoryDataArrange("92102", 2, 1, "Greece Home", "greece home shirt", 9, 6, calculate_ShirtPrice(9), false, "greece_home_shirt_tb"));
        // Away shirt "92112": level 9 gives 8 * 200 = 1600.
        InventoryList.Add(new InventoryDataArrange("92112", 2, 1, "Greece Away", "greece away shirt", 9, 6, calculate_ShirtPrice(9), false, "greece_away_shirt_tb"));
        // Home short "92103" costs 8 * 150 = 1200.
        InventoryList.Add(new InventoryDataArrange("92103", 3, 1, "Greece Home", "greece home short", 9, 6, calculate_ShortPrice(9), false, "greece_home_short_tb"));
        // Away short "92113" also costs 1200.
        InventoryList.Add(new InventoryDataArrange("92113", 3, 1, "Greece Away", "greece away short", 9, 6, calculate_ShortPrice(9), false, "greece_away_short_tb"));
        // Home socks "92104" cost 8 * 50 = 400.
        InventoryList.Add(new InventoryDataArrange("92104", 4, 1, "Greece Home", "greece home socks", 9, 6, calculate_SocksPrice(9), false, "greece_home_socks_tb"));
        // Away socks "92114" cost 400.
        InventoryList.Add(new InventoryDataArrange("92114", 4, 1, "Greece Away", "greece away socks", 9, 6, calculate_SocksPrice(9), false, "greece_away_socks_tb"));

        // Nation 22. The material names here are passed as written and differ in form from the
        // display names.
        InventoryList.Add(new InventoryDataArrange("92202", 2, 1, "Honduras Home", "hd home shirt", 5, 2, calculate_ShirtPrice(5), false, "honduras_home_shirt_tb"));
        // Away shirt "92212": level 5 gives 4 * 200 = 800.
        InventoryList.Add(new InventoryDataArrange("92212", 2, 1, "Honduras Away", "hd away shirt", 5, 2, calculate_ShirtPrice(5), false, "honduras_away_shirt_tb"));
        // Home short "92203" costs 4 * 150 = 600.
        InventoryList.Add(new InventoryDataArrange("92203", 3, 1, "Honduras Home", "hd home short", 5, 2, calculate_ShortPrice(5), false, "honduras_home_short_tb"));
        // Away short "92213" also costs 600.
        InventoryList.Add(new InventoryDataArrange("92213", 3, 1, "Honduras Away", "hd away short", 5, 2, calculate_ShortPrice(5), false, "honduras_away_short_tb"));
        // Home socks "92204" cost 4 * 50 = 200.
        InventoryList.Add(new InventoryDataArrange("92204", 4, 1, "Honduras Home", "hd home socks", 5, 2, calculate_SocksPrice(5), false, "honduras_home_socks_tb"));
        // Away socks "92214" cost 200.
        InventoryList.Add(new InventoryDataArrange("92214", 4, 1, "Honduras Away", "hd away socks", 5, 2, calculate_SocksPrice(5), false, "honduras_away_socks_tb"));

        // Nation 23 requires level 6 and 4 achievements.
        InventoryList.Add(new InventoryDataArrange("92302", 2, 1, "Iran Home", "iran home shirt", 6, 4, calculate_ShirtPrice(6), false, "iran_home_shirt_tb"));
        // Away shirt "92312": level 6 gives 5 * 200 = 1000.
        InventoryList.Add(new InventoryDataArrange("92312", 2, 1, "Iran Away", "iran away shirt", 6, 4, calculate_ShirtPrice(6), false, "iran_away_shirt_tb"));
        // Home short "92303" costs 5 * 150 = 750.
        InventoryList.Add(new InventoryDataArrange("92303", 3, 1, "Iran Home", "iran home short", 6, 4, calculate_ShortPrice(6), false, "iran_home_short_tb"));
        // Away short "92313" also costs 750.
        InventoryList.Add(new InventoryDataArrange("92313", 3, 1, "Iran Away", "iran away short", 6, 4, calculate_ShortPrice(6), false, "iran_away_short_tb"));
        // Home socks "92304" cost 5 * 50 = 250.
        InventoryList.Add(new InventoryDataArrange("92304", 4, 1, "Iran Home", "iran home socks", 6, 4, calculate_SocksPrice(6), false, "iran_home_socks_tb"));
        // Away socks "92314" cost 250.
        InventoryList.Add(new InventoryDataArrange("92314", 4, 1, "Iran Away", "iran away socks", 6, 4, calculate_SocksPrice(6), false, "iran_away_socks_tb"));

        // Nation 24 requires level 4 and 3 achievements.
        InventoryList.Add(new InventoryDataArrange("92402", 2, 1, "Ivory Home", "ivory home shirt", 4, 3, calculate_ShirtPrice(4), false, "ivory_home_shirt_tb"));
        // Away shirt "92412": level 4 gives 3 * 200 = 600, while its 3-achievement gate is higher
        // than most level-4 kits here.
        InventoryList.Add(new InventoryDataArrange("92412", 2, 1, "Ivory Away", "ivory away shirt", 4, 3, calculate_ShirtPrice(4), false, "ivory_away_shirt_tb"));
        // Home short "92403" costs 3 * 150 = 450.
        InventoryList.Add(new InventoryDataArrange("92403", 3, 1, "Ivory Home", "ivory home short", 4, 3, calculate_ShortPrice(4), false, "ivory_home_short_tb"));
        // Away short "92413" also costs 450.
        InventoryList.Add(new InventoryDataArrange("92413", 3, 1, "Ivory Away", "ivory away short", 4, 3, calculate_ShortPrice(4), false, "ivory_away_short_tb"));
        // Home socks "92404" cost 3 * 50 = 150.
        InventoryList.Add(new InventoryDataArrange("92404", 4, 1, "Ivory Home", "ivory home socks", 4, 3, calculate_SocksPrice(4), false, "ivory_home_socks_tb"));
        // Away socks "92414" cost 150.
        InventoryList.Add(new InventoryDataArrange("92414", 4, 1, "Ivory Away", "ivory away socks", 4, 3, calculate_SocksPrice(4), false, "ivory_away_socks_tb"));

        // Nation 25 requires level 6 and 2 achievements.
        InventoryList.Add(new InventoryDataArrange("92502", 2, 1, "Mexico Home", "mexico home shirt", 6, 2, calculate_ShirtPrice(6), false, "mexico_home_shirt_tb"));
        // Away shirt "92512": level 6 gives 5 * 200 = 1000.
        InventoryList.Add(new InventoryDataArrange("92512", 2, 1, "Mexico Away", "mexico away shirt", 6, 2, calculate_ShirtPrice(6), false, "mexico_away_shirt_tb"));
        // Home short "92503" costs 5 * 150 = 750.
        InventoryList.Add(new InventoryDataArrange("92503", 3, 1, "Mexico Home", "mexico home short", 6, 2, calculate_ShortPrice(6), false, "mexico_home_short_tb"));
        // Away short "92513" also costs 750.
        InventoryList.Add(new InventoryDataArrange("92513", 3, 1, "Mexico Away", "mexico away short", 6, 2, calculate_ShortPrice(6), false, "mexico_away_short_tb"));
        // Home socks "92504" cost 5 * 50 = 250.
        InventoryList.Add(new InventoryDataArrange("92504", 4, 1, "Mexico Home", "mexico home socks", 6, 2, calculate_SocksPrice(6), false, "mexico_home_socks_tb"));
        // Away socks "92514" cost 250.
        InventoryList.Add(new InventoryDataArrange("92514", 4, 1, "Mexico Away", "mexico away socks", 6, 2, calculate_SocksPrice(6), false, "mexico_away_socks_tb"));

        // Nation 26 requires level 10 and 5 achievements.
        InventoryList.Add(new InventoryDataArrange("92602", 2, 1, "Nigeria Home", "nigeria home shirt", 10, 5, calculate_ShirtPrice(10), false, "nigeria_home_shirt_tb"));
        // Away shirt "92612": level 10 gives 9 * 200 = 1800.
        InventoryList.Add(new InventoryDataArrange("92612", 2, 1, "Nigeria Away", "nigeria away shirt", 10, 5, calculate_ShirtPrice(10), false, "nigeria_away_shirt_tb"));
        // Home short "92603" costs 9 * 150 = 1350.
        InventoryList.Add(new InventoryDataArrange("92603", 3, 1, "Nigeria Home", "nigeria home short", 10, 5, calculate_ShortPrice(10), false, "nigeria_home_short_tb"));
        // Away short "92613" also costs 1350.
        InventoryList.Add(new InventoryDataArrange("92613", 3, 1, "Nigeria Away", "nigeria away short", 10, 5, calculate_ShortPrice(10), false, "nigeria_away_short_tb"));
        // Home socks "92604" cost 9 * 50 = 450.
        InventoryList.Add(new InventoryDataArrange("92604", 4, 1, "Nigeria Home", "nigeria home socks", 10, 5, calculate_SocksPrice(10), false, "nigeria_home_socks_tb"));
        // Away socks "92614" cost 450.
        InventoryList.Add(new InventoryDataArrange("92614", 4, 1, "Nigeria Away", "nigeria away socks", 10, 5, calculate_SocksPrice(10), false, "nigeria_away_socks_tb"));

        // Nation 27. The display name and material name are separate strings, passed as written.
        InventoryList.Add(new InventoryDataArrange("92702", 2, 1, "Rusia Home", "russia home shirt", 7, 5, calculate_ShirtPrice(7), false, "russia_home_shirt_tb"));
        // Away shirt "92712": level 7 gives 6 * 200 = 1200.
        InventoryList.Add(new InventoryDataArrange("92712", 2, 1, "Rusia Away", "russia away shirt", 7, 5, calculate_ShirtPrice(7), false, "russia_away_shirt_tb"));
        // Home short "92703" costs 6 * 150 = 900.
        InventoryList.Add(new InventoryDataArrange("92703", 3, 1, "Rusia Home", "russia home short", 7, 5, calculate_ShortPrice(7), false, "russia_home_short_tb"));
        // Away short "92713" also costs 900.
        InventoryList.Add(new InventoryDataArrange("92713", 3, 1, "Rusia Away", "russia away short", 7, 5, calculate_ShortPrice(7), false, "russia_away_short_tb"));
        // Home socks "92704" cost 6 * 50 = 300.
        InventoryList.Add(new InventoryDataArrange("92704", 4, 1, "Rusia Home", "russia home socks", 7, 5, calculate_SocksPrice(7), false, "russia_home_socks_tb"));
        // Away socks "92714" cost 300.
        InventoryList.Add(new InventoryDataArrange("92714", 4, 1, "Rusia Away", "russia away socks", 7, 5, calculate_SocksPrice(7), false, "russia_away_socks_tb"));

        // Nation 28. The icon names start with a capital letter, and they must match the asset
        // names exactly.
        InventoryList.Add(new InventoryDataArrange("92802", 2, 1, "Switzerland Home", "switzerland home shirt", 8, 4, calculate_ShirtPrice(8), false, "Switzerland_home_shirt_tb"));
        // Away shirt "92812": level 8 gives 7 * 200 = 1400.
        InventoryList.Add(new InventoryDataArrange("92812", 2, 1, "Switzerland Away", "switzerland away shirt", 8, 4, calculate_ShirtPrice(8), false, "Switzerland_away_shirt_tb"));
        // Home short "92803" costs 7 * 150 = 1050.
        InventoryList.Add(new InventoryDataArrange("92803", 3, 1, "Switzerland Home", "switzerland home short", 8, 4, calculate_ShortPrice(8), false, "Switzerland_home_short_tb"));
        // Away short "92813" also costs 1050.
        InventoryList.Add(new InventoryDataArrange("92813", 3, 1, "Switzerland Away", "switzerland away short", 8, 4, calculate_ShortPrice(8), false, "Switzerland_away_short_tb"));
        // Home socks "92804" cost 7 * 50 = 350.
        InventoryList.Add(new InventoryDataArrange("92804", 4, 1, "Switzerland Home", "switzerland home socks", 8, 4, calculate_SocksPrice(8), false, "Switzerland_home_socks_tb"));
        // Away socks "92814" cost 350.
        InventoryList.Add(new InventoryDataArrange("92814", 4, 1, "Switzerland Away", "switzerland away socks", 8, 4, calculate_SocksPrice(8), false, "Switzerland_away_socks_tb"));

        // Nation 29 requires level 9 and 5 achievements.
        InventoryList.Add(new InventoryDataArrange("92902", 2, 1, "Uruguay Home", "uruguay home shirt", 9, 5, calculate_ShirtPrice(9), false, "uruguay_home_shirt_tb"));
        // Away shirt "92912": level 9 gives 8 * 200 = 1600.
        InventoryList.Add(new InventoryDataArrange("92912", 2, 1, "Uruguay Away", "uruguay away shirt", 9, 5, calculate_ShirtPrice(9), false, "uruguay_away_shirt_tb"));
        // Home short "92903" costs 8 * 150 = 1200.
        InventoryList.Add(new InventoryDataArrange("92903", 3, 1, "Uruguay Home", "uruguay  home short", 9, 5, calculate_ShortPrice(9), false, "uruguay_home_short_tb"));
        // Away short "92913" also costs 1200.
        InventoryList.Add(new InventoryDataArrange("92913", 3, 1, "Uruguay Away", "uruguay away short", 9, 5, calculate_ShortPrice(9), false, "uruguay_away_short_tb"));
        // Home socks "92904" cost 8 * 50 = 400.
        InventoryList.Add(new InventoryDataArrange("92904", 4, 1, "Uruguay Home", "uruguay home socks", 9, 5, calculate_SocksPrice(9), false, "uruguay_home_socks_tb"));
        // Away socks "92914" cost 400.
        InventoryList.Add(new InventoryDataArrange("92914", 4, 1, "Uruguay Away", "uruguay away socks", 9, 5, calculate_SocksPrice(9), false, "uruguay_away_socks_tb"));

        // Nation 30 starts the "93" prefix.
        InventoryList.Add(new InventoryDataArrange("93002", 2, 1, "USA Home", "usa home shirt", 6, 2, calculate_ShirtPrice(6), false, "usa_home_shirt_tb"));
        // Away shirt "93012" is nation 30, away, shirt. Level 6 gives 5 * 200 = 1000.
        InventoryList.Add(new InventoryDataArrange("93012", 2, 1, "USA Away", "usa away shirt", 6, 2, calculate_ShirtPrice(6), false, "usa_away_shirt_tb"));
        // Home short "93003" costs 5 * 150 = 750.
        InventoryList.Add(new InventoryDataArrange("93003", 3, 1, "USA Home", "usa home short", 6, 2, calculate_ShortPrice(6), false, "usa_home_short_tb"));
        // Away short "93013" also costs 750.
        InventoryList.Add(new InventoryDataArrange("93013", 3, 1, "USA Away", "usa away short", 6, 2, calculate_ShortPrice(6), false, "usa_away_short_tb"));
        // Home socks "93004" cost 5 * 50 = 250.
        InventoryList.Add(new InventoryDataArrange("93004", 4, 1, "USA Home", "usa home socks", 6, 2, calculate_SocksPrice(6), false, "usa_home_socks_tb"));
        // Away socks "93014" cost 250.
        InventoryList.Add(new InventoryDataArrange("93014", 4, 1, "USA Away", "usa away socks", 6, 2, calculate_SocksPrice(6), false, "usa_away_socks_tb"));

        // Nation 31 has the highest requirements in the list: level 22 and 15 achievements, and so
        // the highest computed prices.
        InventoryList.Add(new InventoryDataArrange("93102", 2, 1, "Holland Home", "holland home shirt", 22, 15, calculate_ShirtPrice(22), false, "holland_home_shirt_tb"));
        // Away shirt "93112": level 22 gives 21 * 200 = 4200, the highest shirt price in the
        // table.
        InventoryList.Add(new InventoryDataArrange("93112", 2, 1, "Holland Away", "holland away shirt", 22, 15, calculate_ShirtPrice(22), false, "holland_away_shirt_tb"));
        // Home short "93103" costs 21 * 150 = 3150.
        InventoryList.Add(new InventoryDataArrange("93103", 3, 1, "Holland Home", "holland home short", 22, 15, calculate_ShortPrice(22), false, "holland_home_short_tb"));
        // Away short "93113" also costs 3150.
        InventoryList.Add(new InventoryDataArrange("93113", 3, 1, "Holland Away", "holland away short", 22, 15, calculate_ShortPrice(22), false, "holland_away_short_tb"));
        // Home socks "93104" cost 21 * 50 = 1050.
        InventoryList.Add(new InventoryDataArrange("93104", 4, 1, "Holland Home", "holland home socks", 22, 15, calculate_SocksPrice(22), false, "holland_home_socks_tb"));
        // Away socks "93114" cost 1050 and are the last national entry; after this the list holds
        // 32 nations of six pieces each on top of the team entries.
        InventoryList.Add(new InventoryDataArrange("93114", 4, 1, "Holland Away", "holland away socks", 22, 15, calculate_SocksPrice(22), false, "holland_away_socks_tb"));

        // The avatar is changed only when the stored "userid" string is exactly "0". Any other
        // stored value skips this step.
        if (string.Compare(PlayerPrefs.GetString("userid"), "0") == 0)
        {
            // default ingame character for newbie player
            ChangeCurrentAvatar();
        }

        // Set last, so a reader polling the flag sees the list with every team and national entry
        // already added.
        _invDataReady = true;
    }
}
