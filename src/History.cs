/*
 * Fills the profile's history panels from two fetched data components: a list of coin history rows
 * and per-opponent betting summaries. Start adds both components to this object, starts both with
 * the stored user id and shows the best coin record from PlayerPrefs. Update polls each component
 * on its own, and on the frame one reports done it instantiates prefab rows under its grid or
 * table and fills their child labels, matched by exact name. Betting rows read one flat list of
 * bet entries with a shared cursor that is split into groups by per-opponent counts. showCoin and
 * showBetting switch which of the two panels is active.
 */
using UnityEngine;

public class History : MonoBehaviour {
    /// <summary>
    /// Exactly one of these two panels is left active by showCoin or showBetting.
    /// </summary>
    public GameObject mPanel_HistoryCoin;
    public GameObject mPanel_HistoryBetting;
    /// <summary>
    /// Parent of the per-opponent betting rows built when the bet history is done.
    /// </summary>
    public GameObject mTabel_HistoryBetting;
    /// <summary>
    /// Grid that holds the coin history rows; Update repositions it through its UIGrid after adding
    /// them.
    /// </summary>
    public GameObject mGridWinLost;

    public UILabel mMaxRecordCoin;

    /// <summary>
    /// Placeholder labels shown while a list has no rows; each is hidden once its data reports at
    /// least one row.
    /// </summary>
    public GameObject mInfoHistoryCoinLabel;
    public GameObject mInfoBetHistoryLabel;

    /// <summary>
    /// Both components are added to this object in Start and polled in Update.
    /// </summary>
    SoccerData.CoinHistories mCoinHistories;
    SoccerData.BetHistories  mBetHistories;

    string mErrorMessage;

    private void Start() {

        // Falls back to an empty id when the stored value is null, so init always receives a
        // string.
        string userid = PlayerPrefs.GetString("userid");
        if (userid == null) {
            userid = string.Empty;
        }

        mCoinHistories = gameObject.AddComponent("CoinHistories") as SoccerData.CoinHistories;
        mBetHistories = gameObject.AddComponent("BetHistories") as SoccerData.BetHistories;

        // Both init calls write to the same mErrorMessage, and the check below runs only after
        // both have been called.
        mCoinHistories.init(userid, ref mErrorMessage);
        mBetHistories.init(userid, ref mErrorMessage);

        // With error text present, Start returns before the max coin label is set; Update still
        // polls both components.
        if (!string.IsNullOrEmpty(mErrorMessage)) {
            return;
        }

        // GetInt gives 0 when no maxcoin value is stored.
        mMaxRecordCoin.text = PlayerPrefs.GetInt("maxcoin").ToString();

    } // Start

    private void Update() {
        // isDone is true once per reply (it then drops its connection), so coin rows are built once.
        if (mCoinHistories.isDone()) {
            if (mMaxRecordCoin == null) {
                print(" === mMaxRecordCoin === ");
            } else {
                mMaxRecordCoin.text = PlayerPrefs.GetInt("maxcoin").ToString();
            }

            int user_size = mCoinHistories.getSize();

            // With zero rows the empty label stays visible and the loop below adds nothing.
            if (user_size >= 1) {
                // hide the Label "empty"
                mInfoHistoryCoinLabel.SetActive(false);
            }

            if (mGridWinLost == null) {
                print(" !!! mGridWinLost !!! ");
            }

            for (int index = 0; index < user_size; index++) {
                // Rows are named HistoryCoin0, HistoryCoin1 and so on, in the order of the fetched
                // list.
                GameObject newUser = (GameObject)Instantiate(Resources.Load("Profile/Sub/HistoryCoin_Content"));
                newUser.transform.parent = mGridWinLost.transform;
                newUser.name = "HistoryCoin" + index.ToString();
                newUser.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                newUser.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);

                SoccerData.CoinHistory coinhistory = mCoinHistories.getElementof(index);

                foreach (Transform child in newUser.transform) {
                    if (string.Compare(child.name, "StatusBackground") == 0) {
                        UISprite mStatusBackground = child.GetComponent<UISprite>();
                        if (mStatusBackground == null) {
                            print("=== StatusBackground null ===");
                        } else {
                            // Statuses are matched exactly; Reject uses the draw icon, and any
                            // other status keeps the prefab's sprite.
                            if (string.Compare("Win", coinhistory.getStatus()) == 0) {
                                mStatusBackground.spriteName = "SS_Icons_WIN";
                            } else if (string.Compare("Lose", coinhistory.getStatus()) == 0) {
                                mStatusBackground.spriteName = "SS_Icons_LOSE";
                            } else if (string.Compare("Draw", coinhistory.getStatus()) == 0) {
                                mStatusBackground.spriteName = "SS_Icons_DRAW";
                            } else if (string.Compare("Reject", coinhistory.getStatus()) == 0) {
                                mStatusBackground.spriteName = "SS_Icons_DRAW";
                            }
                        }
                    } // StatusBackground

                    else if (string.Compare(child.name, "StatusLabel") == 0) {
                        // Only checked for presence; its text is left as the prefab has it.
                        UILabel mStatusLabel = child.GetComponent<UILabel>();
                        if (mStatusLabel == null) {
                            print("=== StatusLabel null ===");
                        }
                    } // StatusLabel

                    else if (string.Compare(child.name, "TypeBetLabel") == 0) {
                        UILabel mTypeBetLabel = child.GetComponent<UILabel>();
                        if (mTypeBetLabel == null) {
                            print("=== TypeBetLabel null ===");
                        } else {
                            // Ftb_Mr3 and the three Frd_ types all show "Match Result", Ftb_Csc
                            // shows "Correct Score", and every other type, including an unknown
                            // one, shows "Asian Handicap".
                            if (string.Compare("Ftb_Mr3", coinhistory.getBetType()) == 0) {
                                mTypeBetLabel.text = "Match Result";
                            } else if (string.Compare("Ftb_Csc", coinhistory.getBetType()) == 0) {
                                mTypeBetLabel.text = "Correct Score";
                            } else if (string.Compare("Frd_WinUsr", coinhistory.getBetType()) == 0
                                    || string.Compare("Frd_WinFrd", coinhistory.getBetType()) == 0
                                    || string.Compare("Frd_Draw", coinhistory.getBetType()) == 0) {
                                mTypeBetLabel.text = "Match Result";
                            } else {
                                mTypeBetLabel.text = "Asian Handicap";
                            }
                        }
                    } // TypeBetLabel

                    else if (string.Compare(child.name, "ValueBetHistory") == 0) {
                        UILabel mValueBetHistory = child.GetComponent<UILabel>();
                        if (mValueBetHistory == null) {
                            print("=== ValueBetHistory null ===");
                        } else {
                            mValueBetHistory.text = coinhistory.getCoins().ToString();
                        }
                    } // ValueBetHistory

                    else if (string.Compare(child.name, "VersusLabel") == 0) {
                        UILabel mVersusLabel = child.GetComponent<UILabel>();
                        if (mVersusLabel == null) {
                            print("=== VersusLabel null ===");
                        } else {
                            // Names longer than 13 characters are cut: a 16-character name shows
                            // its first 13 characters followed by "...". A name of 13 characters
                            // or fewer is shown whole.
                            if (coinhistory.getPlayerName().Length > 13) {
                                string Shorter_GameName = coinhistory.getPlayerName().Substring(0, 13);
                                mVersusLabel.text = "VS " + Shorter_GameName + "...";
                            }
                            else {
                                mVersusLabel.text = "VS " + coinhistory.getPlayerName();
                            }
                        }
                    } // VersusLabel
                }
            }
            mMaxRecordCoin.text = PlayerPrefs.GetInt("maxcoin").ToString();
            // Reposition runs only if the grid object has a UIGrid component.
            UIGrid gridTable = mGridWinLost.GetComponent<UIGrid>();
            if (gridTable != null) {
                gridTable.Reposition();
            }
        }

        // Checked independently of the coin branch, so both lists can be built in the same frame.
        if (mBetHistories.isDone()) {
            if (mTabel_HistoryBetting == null) {
                print(" !!! mTabel_HistoryBetting !!! ");
            }

            // Cursor into the flat bet entry list; it is shared across all opponents and advanced
            // once per entry.
            int index_bet = 0;
            // Number of opponents, one betting row each.
            int user_count = mBetHistories.getToUseridCount();
            if (user_count >= 1) {
                mInfoBetHistoryLabel.SetActive(false);
            }
            // Parallel arrays indexed by opponent: a name and the number of bet entries that
            // belong to that opponent. Both need at least user_count elements.
            string[] mPlayerName = mBetHistories.getPlayerName();
            int[] mContentPlayerName = mBetHistories.getCountContentPlayerName();

            for (int index = 0; index < user_count; index++) {
                GameObject newUser = (GameObject)Instantiate(Resources.Load("Profile/Sub/HistoryBetting_Content"));
                newUser.transform.parent          = mTabel_HistoryBetting.transform;
                newUser.name                      = "HistoryBetting" + index.ToString();
                // Unlike the other rows, each betting row starts at local position (365, 30, 0)
                // under the table.
                newUser.transform.localPosition   = new Vector3(365.0f, 30.0f, 0.0f);
                newUser.transform.localScale      = new Vector3(1.0f, 1.0f, 1.0f);

                foreach (Transform child in newUser.transform) {
                    if (string.Compare(child.name, "TweenHistoryBetting") == 0) {
                        // FindChild looks for a direct child named GridBetting; the type bet row
                        // and the summary row are both parented to it.
                        Transform gridBetting = child.transform.FindChild("GridBetting");
                        if (gridBetting == null) {
                            print(" !!! GridBetting null !!! ");
                        }

                        // Entries for one opponent sit next to each other in the flat list, in
                        // opponent order: counts [2, 3] give opponent 0 entries 0 and 1, and
                        // opponent 1 entries 2, 3 and 4. With a count of 0 the inner loop is
                        // skipped.
                        int entryCount = mContentPlayerName[index];
                        GameObject newContentTypeBet = null;
                        // Reset for each opponent so one opponent's counts never carry into the
                        // next row.
                        long count_win  = 0;
                        long count_lose = 0;
                        long count_draw = 0;
                        for (int entryIndex = 0; entryIndex < entryCount; entryIndex++) {
                            SoccerData.BetHistory bethistory = mBetHistories.getElementOf(index_bet);

                            // The type bet row is created only on the last entry, so each opponent
                            // with at least one entry gets one such row, and its TypeBetLabel uses
                            // that last entry's bet type.
                            if (entryIndex == (entryCount - 1)) {
                                newContentTypeBet = (GameObject)Instantiate(Resources.Load("Profile/Sub/HistoryBetting_Content_TypeBet"));
                                newContentTypeBet.transform.parent          = gridBetting.transform;
                                newContentTypeBet.name                      = "Content_TypeBet" + index.ToString();
                                newContentTypeBet.transform.localPosition   = new Vector3(0.0f, 0.0f, 0.0f);
                                newContentTypeBet.transform.localScale      = new Vector3(1.0f, 1.0f, 1.0f);
                            }

                            // Counts are assigned, not added, so if two entries share a status the
                            // later one's count is kept; a status with no entry stays 0.
                            if (string.Compare("Draw", bethistory.getStatus()) == 0) {
                                count_draw = bethistory.getCount();
                            }
                            if (string.Compare("Lose", bethistory.getStatus()) == 0) {
                                count_lose = bethistory.getCount();
                            }
                            if (string.Compare("Win", bethistory.getStatus()) == 0) {
                                count_win = bethistory.getCount();
                            }

                            if (entryIndex == (entryCount - 1)) {
                                foreach (Transform child_content in newContentTypeBet.transform) {
                                    if (string.Compare(child_content.name, "DrawTime") == 0) {
                                        UILabel mDrawTime = child_content.GetComponent<UILabel>();
                                        if (mDrawTime == null) {
                                            print(" !!! DrawTime null !!! ");
                                        } else {
                                            mDrawTime.text = count_draw.ToString();
                                        }
                                    } // DrawTime

                                    else if (string.Compare(child_content.name, "LoseTime") == 0) {
                                        UILabel mLoseTime = child_content.GetComponent<UILabel>();
                                        if (mLoseTime == null) {
                                            print(" !!! LoseTime null !!! ");
                                        } else {
                                            mLoseTime.text = count_lose.ToString();
                                        }
                                    } // LoseTime

                                    else if (string.Compare(child_content.name, "WinTime") == 0) {
                                        UILabel mWinTime = child_content.GetComponent<UILabel>();
                                        if (mWinTime == null) {
                                            print(" !!! WinTime null !!! ");
                                        } else {
                                            mWinTime.text = count_win.ToString();
                                        }
                                    } // WinTime

                                    else if (string.Compare(child_content.name, "TypeBetLabel") == 0) {
                                        UILabel mTypeBet = child_content.GetComponent<UILabel>();
                                        if (mTypeBet == null) {
                                            print(" !!! TypeBet null !!! ");
                                        } else {
                                            // Same mapping as the coin rows, except that Frd_
                                            // types fall through to "Asian Handicap" here.
                                            if (string.Compare("Ftb_Mr3", bethistory.getBetType()) == 0) {
                                                mTypeBet.text = "Match Result";
                                            } else if (string.Compare("Ftb_Csc", bethistory.getBetType()) == 0) {
                                                mTypeBet.text = "Correct Score";
                                            } else {
                                                mTypeBet.text = "Asian Handicap";
                                            }
                                        }
                                    } // TypeBetLabel
                                }
                            }
                            // Advanced for every entry, including the last, so the next opponent
                            // starts at the next entry.
                            index_bet++;
                        }

                        // One summary row per opponent, added to the same grid after the type bet
                        // row; it is built even when the opponent has no entries.
                        GameObject newContentViewSummary = (GameObject)Instantiate(Resources.Load("Profile/Sub/HistoryBetting_Content_ViewSummary"));
                        newContentViewSummary.transform.parent = gridBetting.transform;
                        newContentViewSummary.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                        newContentViewSummary.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                        // ViewSummaryBetting | Draw - Lose - Win per Player
                        foreach (Transform child_content_lastone in newContentViewSummary.transform) {
                            if (string.Compare(child_content_lastone.name, "DrawTime") == 0) {
                                UILabel mDrawTime = child_content_lastone.GetComponent<UILabel>();
                                if (mDrawTime == null) {
                                    print(" !!! DrawTime null !!! ");
                                } else {
                                    long total = count_draw + count_win + count_lose;
                                    if (total > 0) {
                                        // Rounded to whole percents, so win 2, lose 1 gives 67%
                                        // and 33%. The three values can add up to 99 or 101.
                                        mDrawTime.text = Mathf.Round((count_draw * 100f) / total).ToString() + "%";
                                    } else {
                                        // With no counted results, each label shows a bare "0"
                                        // without a percent sign.
                                        mDrawTime.text = "0";
                                    }
                                }
                            } // DrawTime
                            else if (string.Compare(child_content_lastone.name, "LoseTime") == 0) {
                                UILabel mLoseTime = child_content_lastone.GetComponent<UILabel>();
                                if (mLoseTime == null) {
                                    print(" !!! LoseTime null !!! ");
                                } else {
                                    long total = count_draw + count_win + count_lose;
                                    if (total > 0) {
                                        mLoseTime.text = Mathf.Round((count_lose * 100f) / total).ToString() + "%";
                                    } else {
                                        mLoseTime.text = "0";
                                    }
                                }
                            } // LoseTime
                            else if (string.Compare(child_content_lastone.name, "WinTime") == 0) {
                                UILabel mWinTime = child_content_lastone.GetComponent<UILabel>();
                                if (mWinTime == null) {
                                    print(" !!! WinTime null !!! ");
                                } else {
                                    long total = count_draw + count_win + count_lose;
                                    if (total > 0) {
                                        mWinTime.text = Mathf.Round((count_win * 100f) / total).ToString() + "%";
                                    } else {
                                        mWinTime.text = "0";
                                    }
                                }
                            } // WinTime
                        }
                    } // TweenHistoryBetting

                    else if (string.Compare(child.name, "VersusHeader") == 0) {
                        UILabel mVersusHeader = child.GetComponent<UILabel>();
                        if (mVersusHeader == null) {
                            print("!!! VersusHeader null !!!");
                        } else {
                            // Header text comes from the name array at the same opponent index as
                            // the entry counts.
                            mVersusHeader.text = mPlayerName[index];
                        }
                    } // VersusHeader
                }
            }
        }
    }

    private void showBetting() {
        // Shows the betting panel and hides the coin panel.
        mPanel_HistoryBetting.SetActive(true);
        mPanel_HistoryCoin.SetActive(false);
    }

    private void showCoin() {
        // Shows the coin panel and hides the betting panel.
        mPanel_HistoryCoin.SetActive(true);
        mPanel_HistoryBetting.SetActive(false);
    }
}
