/*
 * Requests the player's Facebook friends at start, then, once the friend data component reports a
 * finished reply, builds one row per friend under a grid and lays the grid out. Each row's
 * background button sends showFriendDetails the row index as text. That method opens a detail
 * panel, fills its labels from the same friend entry, retextures the friend's avatar clothing from
 * Main's inventory and hides the list. closeFriendDetails reverses this. mFacebookFriends is
 * created in Start, so Update and setFriendList depend on Start having run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Friends : MonoBehaviour 
{
	/// <summary>
	/// Panel hidden while a friend's details are open and shown again when they close.
	/// </summary>
	public GameObject mFriend_List;
	/// <summary>
	/// Parent of every row instance; it must carry a UIGrid, since Update calls Reposition on it.
	/// </summary>
	public GameObject mGridFriend_List;
	
	/// <summary>
	/// Friend count from the last finished reply; rows are indexed 0 to MaxFriend - 1, and that
	/// index is what each row's button passes on.
	/// </summary>
	private int MaxFriend;	
	
	private GameObject mContentFriendInfo;
	/// <summary>
	/// The open detail panel; showFriendDetails sets it and closeFriendDetails destroys it.
	/// </summary>
	private GameObject mFriend_Details;

	public Main mScriptMain;
	
	private int coin;
	
	/// <summary>
	/// Holds the parsed friend entries; an entry's position matches the index in its row's name and
	/// button parameter.
	/// </summary>
	private SoccerData.UserFacebookFriends mFacebookFriends;
	/// <summary>
	/// Passed by ref to init, which may write into it.
	/// </summary>
	private string mErrorMessage;
	
	/// <summary>
	/// Clothing pieces of the detail panel's model, found by name in showFriendDetails before
	/// ChangeCurrentFriendAvatar retextures them, so they refer to the most recently opened panel.
	/// </summary>
	private GameObject shirt_object, short_object, socks_object, shoes_object, ball_object;
	
    void Start()
	{
		//Get friend list
		Dictionary<string, string> args = new Dictionary<string, string>();
		// Asks the Graph call to include the installed field for each friend.
		args.Add("fields","installed");
		FacebookSNS.Instance().RequestGraph("getfriendlist", "GET","me/friends", args);

		// Main, on the "Anchor" object, supplies the InventoryList that ChangeCurrentFriendAvatar
		// reads.
		mScriptMain = GameObject.Find("Anchor").GetComponent("Main") as Main;
        // Added at runtime on this object; Unity runs Start before the first Update, so the isDone
        // check always has a component to query.
        mFacebookFriends = gameObject.AddComponent("UserFacebookFriends") as SoccerData.UserFacebookFriends;

	}
	
	// Update is called once per frame
	void Update() 
	{
		// isDone() is true once per reply (it then drops its connection), so the rows are built
		// once for each friend list asked for.
		if (mFacebookFriends.isDone())
		{
			coin = 0;
			// Row count for this reply.
			MaxFriend = mFacebookFriends.getSize();
			for (int i = 0; i < MaxFriend; i++)
			{
				// Entry fetched by position, matching the row index i.
				SoccerData.FriendDetail iFriend = mFacebookFriends.getElementOf(i);
				
				// Names carry the index so rows stay distinct, e.g. the third friend's row is
				// "Friend_Content2".
				mContentFriendInfo = (GameObject)GameObject.Instantiate(Resources.Load("Friends/Friend_Content"));
				mContentFriendInfo.name = "Friend_Content" + i;
				// The row takes the grid's coordinate space; position and scale are reset to the
				// origin and unit size, and Reposition later spreads the rows out.
				mContentFriendInfo.transform.parent = mGridFriend_List.transform;
				mContentFriendInfo.transform.localPosition = new Vector3(0,0,0);
				mContentFriendInfo.transform.localScale = new Vector3(1,1,1);
				
				// Only direct children are checked, each by an exact, case-sensitive name match; a
				// missing component is only printed and the row is left blank there.
				foreach(Transform child in mContentFriendInfo.transform)
				{
					if (string.Compare(child.name, "FriendName") == 0)
					{
						UILabel friendName = child.GetComponent<UILabel>();
						if (friendName == null)
						{
							print ("friendName null");
						}
						else
						{
							friendName.text = iFriend.getName();
						}
					}
					else if (string.Compare(child.name, "Background") == 0)
					{
						// The Background child carries the click handler for the whole row.
						UIButtonMessageWithParameter button_message = child.GetComponent<UIButtonMessageWithParameter>();
						if (button_message == null)
						{
							print ("!! button_message null !!");
						}
						else
						{
							// A click sends showFriendDetails to this object with the row index as
							// text, e.g. "2" for Friend_Content2, which showFriendDetails parses
							// back into the entry index.
							button_message.target2 = gameObject;
							button_message.functionName_target2 = "showFriendDetails";
							button_message.stringParameter = i.ToString();
							button_message.passString = true;
						}
					}
					else if (string.Compare(child.name, "ValueWinPerc") == 0)
					{
						UILabel friendPercWin = child.GetComponent<UILabel>();
						if (friendPercWin == null)
						{
							print ("ValueWinPerc null");
						}
						else
						{
							// The value is shown with a percent sign appended, e.g. 75 becomes
							// "75%".
							friendPercWin.text = iFriend.getWinPercentage().ToString()  + "%";
						}
					}
					else if (string.Compare(child.name, "ValueMaxJuggle") == 0)
					{
						UILabel friendMaxJuggle = child.GetComponent<UILabel>();
						if (friendMaxJuggle == null)
						{
							print ("ValueMaxJuggle null");
						}
						else
						{
							friendMaxJuggle.text = iFriend.getMaxJuggling().ToString();
						}
					}
					else if (string.Compare(child.name, "ValueFriendCoin") == 0)
					{
						UILabel friendCoin = child.GetComponent<UILabel>();
						if (friendCoin == null)
						{
							print ("ValueFriendCoin null");
						}
						else
						{
							friendCoin.text = iFriend.getCoin().ToString();
						}
					}
				}
			}
			
			// Runs once after every row is added; without it all rows would stay stacked at the
			// origin set above.
			mGridFriend_List.GetComponent<UIGrid>().Reposition();
		}
	}
	
	/// <summary>
	/// Called by the Facebook plug-in by name with the ids of the friends asked for in Start.
	/// </summary>
	public void setFriendList(List<string> friendIds)
	{
		// Update builds the rows once this data component reports it is done.
		mFacebookFriends.init(friendIds, ref mErrorMessage);
	}
	
	/// <summary>
	/// Target of the detail panel's Button; it destroys the panel, shows the sidebar button again
	/// and reactivates the list.
	/// </summary>
	void closeFriendDetails()
	{
		Destroy(mFriend_Details);
		GameObject.Find("Anchor").GetComponent<Main>().showSidebarButton(true);
		mFriend_List.SetActive(true);
	}
	
	/// <summary>
	/// keyFriend is the row index text set on each row's button in Update.
	/// </summary>
	void showFriendDetails(string keyFriend)
	{
		GameObject.Find("Anchor").GetComponent<Main>().showSidebarButton(false);
		print (keyFriend);
		
		int keyIndex = -1;
		int.TryParse (keyFriend, out keyIndex);
		
		// Negative indices are rejected; row parameters are always zero or more.
		if (keyIndex > -1)
		{
			SoccerData.FriendDetail iFriend = mFacebookFriends.getElementOf(keyIndex);
			
		    // A new panel is loaded and parented to this object for each opening.
		    mFriend_Details = (GameObject) GameObject.Instantiate(Resources.Load("Friends/Panel_FriendDetails"));
			mFriend_Details.transform.parent = gameObject.transform;
			mFriend_Details.transform.localPosition = new Vector3(0,0,0);
			mFriend_Details.transform.localScale = new Vector3(1,1,1);
			
			// The labels and model are all read from beneath the FriendDetails child.
			Transform friendDetails = mFriend_Details.transform.FindChild("FriendDetails");
			foreach(Transform child in friendDetails)
			{
				// Body holds the avatar model, the achievements and the statistic labels.
				if (string.Compare(child.name, "Body") == 0)
				{
					//change shirt according to friend's inventory
					foreach(Transform child2 in child.transform)
					{
						if (string.Compare(child2.name, "Friend_Model") == 0)
						{
							// Clothing pieces are matched by exact name and stored in fields for
							// ChangeCurrentFriendAvatar, which runs after this loop.
							foreach(Transform child3 in child2)
							{	
								if (child3.name == "boy_shirt")
								{
									shirt_object = child3.gameObject;
								}
								else if (child3.name == "boy_shorts")
								{
									short_object = child3.gameObject;
								}
								else if (child3.name == "boy_socks1")
								{
									socks_object = child3.gameObject;
								}
								else if (child3.name == "boy_shoes1")
								{
									shoes_object = child3.gameObject;
								}
								else if (child3.name == "soccerball")
								{
									ball_object = child3.gameObject;
								}
							}
						}
						else if (string.Compare(child2.name, "FriendAchievement") == 0)
						{
							// The label is looked up by name under FriendAchievement.
							UILabel lblCollectedAchivement = child2.FindChild ("LabelCollectedAchivement").GetComponent<UILabel>();
							if (lblCollectedAchivement != null)
							{
								string tempStrCollectedAchivement = iFriend.getAchivementCollection();
								char[] delimiterChar = {'#'};
								string[] collectedAchivements = tempStrCollectedAchivement.Split(delimiterChar);
								string collectedAchivementNames = string.Empty;
								foreach (string achivement in collectedAchivements)
								{
									if (string.Compare(achivement, "1") == 0)
									{
										collectedAchivementNames = collectedAchivementNames + "I'm Here!\n";
									}
									else if (string.Compare(achivement, "2") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Play with me!\n";
									}
									else if (string.Compare(achivement, "3") == 0)
									{
										collectedAchivementNames = collectedAchivementNames + "Here comes new challengers!\n";
									}
									else if (string.Compare(achivement, "4") == 0)
									{
										collectedAchivementNames = collectedAchivementNames + "Sociable\n";
									}
									else if (string.Compare(achivement, "5") == 0)
									{
										collectedAchivementNames = collectedAchivementNames + "First 10\n";
									}
									else if (string.Compare(achivement, "6") == 0)
									{
										collectedAchivementNames = collectedAchivementNames + "Pretty good at this\n";
									}
									else if (string.Compare(achivement, "7") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Unstoppable\n";
									}
									else if (string.Compare(achivement, "8") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "I did it\n";
									}
									else if (string.Compare(achivement, "9") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "B2B\n";
									}
									else if (string.Compare(achivement, "10") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "5 times, baby\n";
									}
									else if (string.Compare(achivement, "11") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Defeat Friend\n";
									}
									else if (string.Compare(achivement, "12") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Baby step\n";
									}
									else if (string.Compare(achivement, "13") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "On top of the world\n";
									}
									else if (string.Compare(achivement, "14") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Show me the money\n";
									}
									else if (string.Compare(achivement, "15") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Collector\n";
									}
									else if (string.Compare(achivement, "16") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Lucky guess\n";
									}
									else if (string.Compare(achivement, "17") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "What's next\n";
									}
									else if (string.Compare(achivement, "18") == 0)
									{
										collectedAchivementNames = collectedAchivementNames +  "Give me more\n";
									}
								}
								
								
								
								
								// One title per line, in the order stored; the label is empty when
								// no id matches.
								lblCollectedAchivement.text = collectedAchivementNames;
							}
						}
						else if (string.Compare(child2.name, "ValueCorrectQuiz") == 0)
						{
							UILabel CorrectQuiz = child2.GetComponent<UILabel>();
							if (CorrectQuiz == null)
							{
								print ("ValueCorrectQuiz null");
							}
							else
							{
								CorrectQuiz.text = iFriend.getCorrectQuiz().ToString();
							}

						}
						else if (string.Compare(child2.name, "ValueCorrectScore") == 0)
						{
							UILabel CorrectScore = child2.GetComponent<UILabel>();
							if (CorrectScore == null)
							{
								print ("ValueCorrectScore null");
							}
							else
							{
								CorrectScore.text = iFriend.getCorrectScorePercentage().ToString() + "%";
							}
						}
						else if (string.Compare(child2.name, "ValueDraw") == 0)
						{
							UILabel Draw = child2.GetComponent<UILabel>();
							if (Draw == null)
							{
								print ("ValueDraw null");
							}
							else
							{
								Draw.text = iFriend.getDrawPercentage().ToString() + "%"; 
							}
						}
						else if (string.Compare(child2.name, "ValueLose") == 0)
						{
							UILabel Lose = child2.GetComponent<UILabel>();
							if (Lose == null)
							{
								print ("ValueLose null");
							}
							else
							{
								Lose.text = iFriend.getLosePercentage().ToString() + "%";
							}
						}
						else if (string.Compare(child2.name, "ValueMatchResult") == 0)
						{
							UILabel MatchResult = child2.GetComponent<UILabel>();
							if (MatchResult == null)
							{
								print ("ValueMatchResult null");
							}
							else
							{
								MatchResult.text = iFriend.getMatchResultPercentage().ToString() + "%";
							}
						}
						else if (string.Compare(child2.name, "ValueMaxCoin") == 0)
						{
							UILabel MaxCoin = child2.GetComponent<UILabel>();
							if (MaxCoin == null)
							{
								print ("ValueMaxCoin null");
							}
							else
							{
								MaxCoin.text = iFriend.getMaxCoin().ToString();
							}

						}
						else if (string.Compare(child2.name, "ValueWin") == 0)
						{
							UILabel Win = child2.GetComponent<UILabel>();
							if (Win == null)
							{
								print ("ValueWin null");
							}
							else
							{
								Win.text = iFriend.getWinPercentage().ToString() + "%";
							}

						}
					}
				}
				else if (string.Compare(child.name, "Button") == 0)
				{
					// The close button calls closeFriendDetails on this object.
					UIButtonMessage button_message = child.GetComponent<UIButtonMessage>();
					if (button_message == null)
					{
						print (" !!! button_message null !!! ");
					}
					else
					{
						button_message.target = gameObject;
						button_message.functionName = "closeFriendDetails";
					}
				}
				else if (string.Compare(child.name, "Header") == 0)
				{
					// The header repeats the name, win rate, juggling and coin values shown in the
					// list row.
					foreach(Transform child2 in child.transform)
					{
						if (string.Compare(child2.name, "FriendName") == 0)
						{
							UILabel friendName = child2.GetComponent<UILabel>();
							if (friendName == null)
							{
								print ("friendName null");
							}
							else
							{
								friendName.text = iFriend.getName();
							}
						}
						else if (string.Compare(child2.name, "ValueWinPerc") == 0)
						{
							UILabel friendPercWin = child2.GetComponent<UILabel>();
							if (friendPercWin == null)
							{
								print ("ValueWinPerc null");
							}
							else
							{
								friendPercWin.text = iFriend.getWinPercentage().ToString()  + "%";
							}
						}
						else if (string.Compare(child2.name, "ValueMaxJuggle") == 0)
						{
							UILabel friendMaxJuggle = child2.GetComponent<UILabel>();
							if (friendMaxJuggle == null)
							{
								print ("ValueMaxJuggle null");
							}
							else
							{
								friendMaxJuggle.text = iFriend.getMaxJuggling().ToString();
							}
						}
						else if (string.Compare(child2.name, "ValueFriendCoin") == 0)
						{
							UILabel friendCoin = child2.GetComponent<UILabel>();
							if (friendCoin == null)
							{
								print ("ValueFriendCoin null");
							}
							else
							{
								int.TryParse(keyFriend,out coin);
							}
							friendCoin.text = iFriend.getCoin().ToString();
						}
					}
				}
				
			}
			
			// Called after the loop so the clothing fields already point at this panel's model.
			ChangeCurrentFriendAvatar (iFriend.getShirt().ToString(), iFriend.getShort().ToString(), iFriend.getSock().ToString(), iFriend.getShoe().ToString());
			
			// The list stays hidden until closeFriendDetails runs.
			mFriend_List.SetActive(false);
		}
	}
	/// <summary>
	/// Scans Main's InventoryList and, for each item whose id equals one of the four ids, loads
	/// "Material_Image/" plus its source texture name as a Texture2D and sets it as the main
	/// texture of that piece's sharedMaterial, which reaches every renderer using that material.
	/// The four checks are independent, so one item can match several pieces, and an id with no
	/// matching item leaves that piece's texture unchanged.
	/// </summary>
	void ChangeCurrentFriendAvatar(string friendShirt_ID, string friendShort_ID, string friendSocks_ID, string friendShoes_ID)
	{
		for (int i = 0; i < mScriptMain.InventoryList.Count; i++)
		{
			if (string.Compare(mScriptMain.InventoryList[i].GetItemID(), friendShirt_ID) == 0)
			{
					shirt_object.gameObject.renderer.sharedMaterial.mainTexture = Resources.Load ("Material_Image/" + mScriptMain.InventoryList[i].GetSourceTexture(), typeof (Texture2D)) as Texture2D;
			}
			
			if (string.Compare(mScriptMain.InventoryList[i].GetItemID(), friendShort_ID) == 0)
			{
					short_object.gameObject.renderer.sharedMaterial.mainTexture = Resources.Load ("Material_Image/" + mScriptMain.InventoryList[i].GetSourceTexture(), typeof (Texture2D)) as Texture2D;
			}
			
			if (string.Compare(mScriptMain.InventoryList[i].GetItemID(), friendSocks_ID) == 0)
			{
					socks_object.gameObject.renderer.sharedMaterial.mainTexture = Resources.Load ("Material_Image/" + mScriptMain.InventoryList[i].GetSourceTexture(), typeof (Texture2D)) as Texture2D;
			}
			
			if (string.Compare(mScriptMain.InventoryList[i].GetItemID(), friendShoes_ID) == 0)
			{
					shoes_object.gameObject.renderer.sharedMaterial.mainTexture = Resources.Load ("Material_Image/" + mScriptMain.InventoryList[i].GetSourceTexture(), typeof (Texture2D)) as Texture2D;
			}
		}
	}
}
