/*
 * Builds a list of the user's redeemable coin bets, grouped by match, once the RedeeemCoins data
 * component on this same object reports its reply. Start hands that component the stored user id;
 * Update then walks the returned entries in order, creating one match block per run of equal match
 * ids and one bet row per entry inside that block's grid. Each bet row's button is wired with two
 * messages: SelfDestroy on the row itself, which carries a Result_Betting, and GetCoin on this
 * object. The UITable here lays the match blocks out after building and again whenever GetCoin
 * runs.
 */
using UnityEngine;
using System.Text;

public class RedeemCoin : MonoBehaviour {

	private UISprite mPicTeam1;
	private UISprite mPicTeam2;
	private UILabel mScoreTeam1;
	private UILabel mScoreTeam2;
	private UITable mTable;
	/// <summary>
	/// Indexed by the entry index of each match's first bet, so only those slots are filled and the
	/// rest stay null; GetCoin looks a grid up by that same index.
	/// </summary>
	private UIGrid[] mTweenGrid;
	public UIPanel panel_redeemcoin;
	/// <summary>
	/// Sparse in the same way as mTweenGrid: only first-bet indices hold a match block.
	/// </summary>
	GameObject[] mMatches;
	GameObject mInfoMatches;
	/// <summary>
	/// Holds the most recently created bet row, reused while its labels and button are wired.
	/// </summary>
	GameObject mRedeemCoin_ResultBetting;
	
	private int History_Match;
	private int maxResult_Betting;

	private SoccerData.RedeeemCoins mRedeeemCoins;
	private string mErrorMessage;
	void Start () {
		string userid = PlayerPrefs.GetString("userid");
		if(userid == null)
			userid = string.Empty;
		mRedeeemCoins = GetComponent<SoccerData.RedeeemCoins>();
		mRedeeemCoins.init(userid, ref mErrorMessage);
		
		// mErrorMessage is filled by reference from init; a non-empty value ends Start early.
		if (!string.IsNullOrEmpty(mErrorMessage))
			return;
	}
	
	// Update is called once per frame
	void Update () {
		// isDone() is true once per reply (it then drops its connection), so the list is built
		// once.
		if (mRedeeemCoins.isDone()) {

			mTable = gameObject.GetComponent<UITable>();

			History_Match = mRedeeemCoins.getSize();
			mMatches = new GameObject[History_Match];
			mTweenGrid = new UIGrid[History_Match];
			// last_match tracks the previous entry's match id, idx_mThis is the entry index of the
			// current match's first bet, and idx_Result is the row position of the next bet within
			// that match.
			int last_match = 0;
			int idx_mThis = 0;
			int idx_Result = 0;
					
			for (int i=0; i<History_Match; i++) {

				// A new block starts whenever the match id differs from the previous entry's, so
				// bets of one match must arrive next to each other; a match id that reappears
				// later gets a second block.
				if(mRedeeemCoins.getElementOf(i).getMatchid() != last_match)
				{
					idx_mThis = i;
					idx_Result = 0;

					mMatches[i] = (GameObject)Instantiate(Resources.Load("Profile/Prefab_ResultMatches_Coin"));
					mMatches[i].transform.parent = transform;
					mMatches[i].transform.localScale = new Vector3(1f, 1f, 1f);
					// Every block gets the same local position; mTable.Reposition() at the end
					// spreads them out.
					mMatches[i].transform.localPosition = new Vector3(0f, -3f, 0f);
					mMatches[i].name = "Matches "+mRedeeemCoins.getElementOf(i).getMatchid();

					// Iterates direct children only, matching by exact name; children with other
					// names are left untouched.
					foreach (Transform t in mMatches[i].transform) {
						if(string.Compare(t.name, "ScoreTeam1") == 0)
						{
							mScoreTeam1 = t.GetComponent<UILabel>();
							if(mScoreTeam1 == null)
								print(" +++ mScoreTeam1 kosong +++ ");
							else {
								mScoreTeam1.text = mRedeeemCoins.getElementOf(i).getHomescore().ToString();
							}
						}else if(string.Compare(t.name, "ScoreTeam2") == 0)
						{
							mScoreTeam2 = t.GetComponent<UILabel>();
							if(mScoreTeam2 == null)
								print(" +++ mScoreTeam1 kosong +++ ");
							else {
								mScoreTeam2.text = mRedeeemCoins.getElementOf(i).getAwayscore().ToString();
							}
						}else if(string.Compare(t.name, "Team1") == 0)
						{
							// Team sprites are only looked up and kept in fields, with no image
							// set; these fields and the score labels end up pointing at the last
							// match's children.
							mPicTeam1 = t.GetComponent<UISprite>();
							if(mPicTeam1 == null)
								print(" +++ mPicTeam1 kosong +++ ");
						}else if(string.Compare(t.name, "Team2") == 0)
						{
							mPicTeam2 = t.GetComponent<UISprite>();
							if(mPicTeam2 == null)
								print(" +++ mPicTeam2 kosong +++ ");
						}else if(string.Compare(t.name, "Team1_Name") == 0) {
							UILabel matchTeam_1 = t.GetComponent<UILabel>();
							if(matchTeam_1 == null)
								print(" +++ Team1_Name kosong +++ ");
							else {
								matchTeam_1.text = mRedeeemCoins.getElementOf(i).getHometeam();
							}
						}else if(string.Compare(t.name, "Team2_Name") == 0) {
							UILabel matchTeam_2 = t.GetComponent<UILabel>();
							if(matchTeam_2 == null)
								print(" +++ Team2_Name kosong +++ ");
							else {
								matchTeam_2.text = mRedeeemCoins.getElementOf(i).getAwayteam();
							}
						}
						else if(string.Compare(t.name, "Tween") == 0) {

							foreach (Transform t_2 in t) {
								if(string.Compare(t_2.name, "UIGrid") == 0) {

									// Stored at the first bet's index; later bets of the same
									// match are parented to this grid in the else branch.
									mTweenGrid[idx_mThis] = t_2.GetComponent<UIGrid>();
									if(mTweenGrid[idx_mThis] == null)
										print("== mTweenGrid["+i+"] kosong ==");

									mInfoMatches = (GameObject)Instantiate(Resources.Load("Profile/InfoMatches"));
									mInfoMatches.transform.parent = t_2;
									mInfoMatches.transform.localScale = new Vector3(1f, 1f, 1f);
									mInfoMatches.transform.localPosition = new Vector3(200f, 131f, 0f);
									mInfoMatches.name = "Info Match "+mRedeeemCoins.getElementOf(i).getMatchid();

									mRedeemCoin_ResultBetting = (GameObject)Instantiate(Resources.Load("Profile/Prefab_ResultBetting_Coin"));
									mRedeemCoin_ResultBetting.transform.parent = t_2;
									mRedeemCoin_ResultBetting.transform.localScale = new Vector3(1f, 1f, 1f);
									// Rows step down 100 units from y 31: idx_Result 0 gives 31,
									// and the third bet of a match (idx_Result 2) gives 31 - 200 =
									// -169.
									mRedeemCoin_ResultBetting.transform.localPosition = new Vector3(200f, 31f+(idx_Result*-100), 0f);
									Result_Betting mResult_Betting = mRedeemCoin_ResultBetting.GetComponent<Result_Betting>();
									if(mResult_Betting == null)
										print("scriptResult_Betting null");
									else {
										// Result_Betting keeps this id and sends it with the
										// redeem request when the row's button fires SelfDestroy.
										mResult_Betting.setRedeemID(mRedeeemCoins.getElementOf(i).getRedeemId());
									}
									mRedeemCoin_ResultBetting.name = "Redeem Coin Bet ID " + mRedeeemCoins.getElementOf(i).getRedeemId();
									
									foreach (Transform t_3 in mRedeemCoin_ResultBetting.transform) {
										if(string.Compare(t_3.name, "RedeemCoin") == 0) {
											foreach (Transform t_4 in t_3) {
												if(string.Compare(t_4.name, "VsWho") == 0) {
													UILabel versus_name = t_4.GetComponent<UILabel>();
													if(versus_name != null) {
														versus_name.text = mRedeeemCoins.getElementOf(i).getName();
													}else {
														print("versus_name kosong");
													}
												}else if(string.Compare(t_4.name, "CoinValue") == 0) {
													UILabel coin_value = t_4.GetComponent<UILabel>();
													if(coin_value != null) {
														coin_value.text = mRedeeemCoins.getElementOf(i).getCoin().ToString();
													}else {
														print("coin_value kosong");
													}
												}else if(string.Compare(t_4.name, "RedeemStatus") == 0) {
													UILabel status = t_4.GetComponent<UILabel>();
													if(status != null) {
														print("Data is "+mRedeeemCoins.getElementOf(i).getResult());
														status.text = mRedeeemCoins.getElementOf(i).getResult();
													}else {
														print("Redeem Status kosong");
													}
												}
											}
											// intParameter is the match's first-bet index, not
											// this entry's index, because mTweenGrid is keyed that
											// way.
											UIButtonMessageWithParameter mResult_Betting_Info = t_3.GetComponent<UIButtonMessageWithParameter>();
											if(mResult_Betting_Info != null) {
												mResult_Betting_Info.target = mRedeemCoin_ResultBetting;
												mResult_Betting_Info.functionName = "SelfDestroy";
												mResult_Betting_Info.target2 = this.gameObject;
												mResult_Betting_Info.functionName_target2 = "GetCoin";
												mResult_Betting_Info.passInt = true;
												mResult_Betting_Info.intParameter = idx_mThis;
											}else {
												print("=== result kosong ===");
											}
										}
									}
								}
							}
						}
					}

					// Recorded after building so the next entry with this id takes the else
					// branch; idx_Result becomes 1 for that next row.
					last_match = mRedeeemCoins.getElementOf(i).getMatchid();
					idx_Result++;
					print("new match, first bet");
				}else {
					print("another bet");
					// Same row setup as the first bet, minus the match block and info panel; the
					// row goes into the grid stored for this match.
					mRedeemCoin_ResultBetting = (GameObject)Instantiate(Resources.Load("Profile/Prefab_ResultBetting_Coin"));
					mRedeemCoin_ResultBetting.transform.parent = mTweenGrid[idx_mThis].transform;
					mRedeemCoin_ResultBetting.transform.localScale = new Vector3(1f, 1f, 1f);
					mRedeemCoin_ResultBetting.transform.localPosition = new Vector3(200f, 31f+(idx_Result*-100), 0f);
					mRedeemCoin_ResultBetting.name = "Redeem Coin Bet ID " + mRedeeemCoins.getElementOf(i).getRedeemId();

					Result_Betting mResult_Betting = mRedeemCoin_ResultBetting.GetComponent<Result_Betting>();
					if(mResult_Betting == null)
						print("scriptResult_Betting null");
					else {
						mResult_Betting.setRedeemID(mRedeeemCoins.getElementOf(i).getRedeemId());
					}
					
					foreach (Transform t_3 in mRedeemCoin_ResultBetting.transform) {
						if(string.Compare(t_3.name, "RedeemCoin") == 0) {
							foreach (Transform t_4 in t_3) {
								if(string.Compare(t_4.name, "VsWho") == 0) {
									UILabel versus_name = t_4.GetComponent<UILabel>();
									if(versus_name != null) {
										versus_name.text = mRedeeemCoins.getElementOf(i).getName();
									}else {
										print("versus_name kosong");
									}
								}else if(string.Compare(t_4.name, "CoinValue") == 0) {
									UILabel coin_value = t_4.GetComponent<UILabel>();
									if(coin_value != null) {
										coin_value.text = mRedeeemCoins.getElementOf(i).getCoin().ToString();
									}else {
										print("coin_value kosong");
									}
								}else if(string.Compare(t_4.name, "RedeemStatus") == 0) {
									UILabel status = t_4.GetComponent<UILabel>();
									if(status != null) {
										print("Data is "+mRedeeemCoins.getElementOf(i).getResult());
										status.text = mRedeeemCoins.getElementOf(i).getResult();
									}else {
										print("Redeem Status kosong");
									}
								}
							}
							UIButtonMessageWithParameter mResult_Betting_Info = t_3.GetComponent<UIButtonMessageWithParameter>();
							if(mResult_Betting_Info != null) {
								mResult_Betting_Info.target = mRedeemCoin_ResultBetting;
								mResult_Betting_Info.functionName = "SelfDestroy";
								mResult_Betting_Info.target2 = this.gameObject;
								mResult_Betting_Info.functionName_target2 = "GetCoin";
								mResult_Betting_Info.passInt = true;
								mResult_Betting_Info.intParameter = idx_mThis;
							}else {
								print("=== result kosong ===");
							}
						}
					}
					
					idx_Result++;
				}
			}
			
			// Lays out all match blocks once building is finished.
			mTable.Reposition();
		}
	}
	
	/// <summary>
	/// Only prints when given the exact string "test"; any other value does nothing.
	/// </summary>
	void ChangeMatchesInfo(string match_info) {
		
		if(string.Compare(match_info,"test") == 0) {
			print(match_info);
		}
	}
	
	/// <summary>
	/// Reached through a bet button with a first-bet index; the loop repositions mTweenGrid at that
	/// index only, and an index outside 0..History_Match-1 goes straight to the table layout.
	/// </summary>
	void GetCoin(int number_index) {
		for(int i=0; i<History_Match; i++) {
			if(number_index == i) {
				mTweenGrid[i].Reposition();
			}
		}
		
		mTable.Reposition();
	}
}
