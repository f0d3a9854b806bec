/*
 * Runs the Main component's per-frame loop and its back and sidebar navigation. Update polls flags
 * set by the small setter methods and the isDone() state of the profile, betting, teams, inventory
 * and news loaders, and pushes each result into the UI once it is ready. Banner ads follow a
 * request-then-show cycle across frames, and an experience timer ticks every frame with rates
 * switched by the IsOnce flags. DisplaySidebar maps the back action either to a parent scene, to
 * closing a panel in place, or to toggling the sidebar. MoveSidebar animates that toggle with
 * iTween, and on the closing move it calls ShowModel.
 */
using UnityEngine;
using SoccerData;
using System.Collections.Generic;
using System;

public partial class Main : MonoBehaviour {

	/// <summary>
	/// Builds a message for one bet and raises it for the signed-in user. The recipient list only
	/// ever holds the "userid" value from PlayerPrefs, and the payload carries fixid and bettype.
	/// Each known bettype raises a native notification on Android only, and only the two Ftb_ types
	/// also send a Facebook app request. Any other bettype produces nothing. vsname appears only in
	/// the three Frd_Mr request texts.
	/// </summary>
	void showNotification(string hometeam,string awayteam,int homescore,int awayscore,string bettype,int fixid,string vsname="Your friend")
	{
		string MsgText;
		List<string> toIds =  new List<string>();
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		switch(bettype)
		{
			// Both football bet types share one text. For example, home "A", away "B" and a 2-1
			// score give "... between A - B. Score: 2 - 1.".
			case "Ftb_Csc":
			case "Ftb_Mr3":
				print("Check your bet on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".");
				MsgText = "Check your bet on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".";
				
				toIds.Add(PlayerPrefs.GetString("userid"));
				dictionary.Add("fixid",fixid.ToString());
				dictionary.Add("bettype",bettype);
				
				FacebookSNS.Instance().SendAppRequest(toIds,"Bet Notification",MsgText,dictionary,true);
			
				if(Application.platform == RuntimePlatform.Android)
				{
					// Random.Range with int bounds excludes the upper bound, so each notification
					// gets a random id from 1 to 99998 that is not tied to fixid.
					NativeNotification.CreateNotification(UnityEngine.Random.Range(1, 99999),null,"Bet Notification",MsgText,dictionary);
				}
				break;
			case "Frd_MrReq":
				print(vsname+" invite you to bet on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".");
				MsgText = vsname+" invite you to bet on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".";
				
				toIds.Add(PlayerPrefs.GetString("userid"));
				dictionary.Add("fixid",fixid.ToString());
				dictionary.Add("bettype",bettype);

				if(Application.platform == RuntimePlatform.Android)
				{
					NativeNotification.CreateNotification(UnityEngine.Random.Range(1, 99999),null,"Bet Notification",MsgText,dictionary);
				}
				break;
			case "Frd_MrAcp":
				print(vsname+" accept your bet request on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".");
				MsgText = vsname+" accept your bet request on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".";
				
				toIds.Add(PlayerPrefs.GetString("userid"));
				dictionary.Add("fixid",fixid.ToString());
				dictionary.Add("bettype",bettype);

				if(Application.platform == RuntimePlatform.Android)
				{
					NativeNotification.CreateNotification(UnityEngine.Random.Range(1, 99999),null,"Bet Notification",MsgText,dictionary);
				}
				break;
			case "Frd_MrRej":
				print(vsname+" reject your bet request on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".");
				MsgText = vsname+" reject your bet request on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".";
				
				toIds.Add(PlayerPrefs.GetString("userid"));
				dictionary.Add("fixid",fixid.ToString());
				dictionary.Add("bettype",bettype);
				
				if(Application.platform == RuntimePlatform.Android)
				{
					NativeNotification.CreateNotification(UnityEngine.Random.Range(1, 99999),null,"Bet Notification",MsgText,dictionary);
				}
				break;
			// A win for the user, a win for the friend and a draw all share one neutral text; the
			// outcome travels only as bettype in the payload.
			case "Frd_WinUsr":
			case "Frd_WinFrd":
			case "Frd_Draw":
				print("check your bet with friend on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".");
				MsgText = "check your bet with friend on match between "+hometeam+" - "+awayteam+". Score: "+homescore+" - "+awayscore+".";
				
				toIds.Add(PlayerPrefs.GetString("userid"));
				dictionary.Add("fixid",fixid.ToString());
				dictionary.Add("bettype",bettype);
				
				if(Application.platform == RuntimePlatform.Android)
				{
					NativeNotification.CreateNotification(UnityEngine.Random.Range(1, 99999),null,"Bet Notification",MsgText,dictionary);
				}
				break;
		}
	}
	
	/// <summary>
	/// loadingcount is a counter, not a flag. Every set must be matched by a sub, or Update keeps
	/// the loading overlay on (count above zero).
	/// </summary>
	public void setLoadingCount()
	{
		print ("tambah nilai loading+++");
		loadingcount++;
	}
	public void subLoadingCount()
	{
		print ("kurangin nilai loading---");
		// The count has no floor at zero, so an extra sub takes it negative, and a later set then
		// brings it back only to zero.
		loadingcount--;
	}
	/// <summary>
	/// Starts a coin request for the stored user and marks the label stale. Update writes the label
	/// later from the "coin" PlayerPrefs key, once mProfile.isDone() and the scene is one of the
	/// four listed there.
	/// </summary>
	public void doUpdateCoins()
	{
		string id = PlayerPrefs.GetString("userid");
		mProfile.requestCoinNumber(id,ref mErrorMessage);
		_updateCoin = true;
	}
	
	/// <summary>
	/// While this flag is true, Update calls SwitchScene to the profile scene on every frame, until
	/// setFalseShowRedeemScene clears it.
	/// </summary>
	public void setTrueShowRedeemScene()
	{
		_showredeemscene = true;
	}
	public void setFalseShowRedeemScene()
	{
		_showredeemscene = false;
	}
	public bool getShowRedeemScene()
	{
		return _showredeemscene;
	}
	
	public bool getBannerRequest()
	{
		return _bannerOnRequest;
	}
	/// <summary>
	/// Clearing _bannerOnRequest makes the next Update initialise the ad plugin again and load a
	/// new top smart banner; this method only arms that request.
	/// </summary>
	public void doBannerRequest()
	{
		_bannerOnRequest = false;
	}
	/// <summary>
	/// Marks the loaded banner as ready, so the next Update shows it once and sets bannerShow.
	/// </summary>
	public void setIsBannerReady()
	{
		isbanner = true;
	}
	public void setHideBanner()
	{
		bannerShow = false;
	}
	public void setShowBanner()
	{
		bannerShow = true;
	}
	public bool getBannerStatus()
	{
		return bannerShow;
	}
	
	private void Update()
	{
		// The request step runs before the show step, so if both flags are set in one frame, the
		// request clears isbanner and the banner waits for the next ready signal. Setting
		// _bannerOnRequest back to true limits the load to once per doBannerRequest.
		if(!_bannerOnRequest){
			isbanner = false;
			print("request ads banner");
			AdmobAd.Instance().Init(id_AdmobAds);
			AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.BAT_SMART, AdmobAd.AdLayout.TOP);
			_bannerOnRequest = true;
			bannerShow = false;
		}
		if(isbanner){
			print("show ads banner");
			AdmobAd.Instance().ShowBannerAd();
			isbanner = false;
			bannerShow = true;
		}
		
		if(_showredeemscene)
		{
			SwitchScene(SceneName.SCENE_PROFILE);
		}
		
		// After a sign-in: the profile and the items of the new user, as Awake and Start load them.
		if(mbProfileUpdate)
		{
			mbProfileUpdate = false;
			mProfile.initOther(PlayerPrefs.GetString("userid"), ref mErrorMessage);
			mInventoryData.init(PlayerPrefs.GetString("userid"), ref mErrorMessage);
		}
		
		
		
		// In these two scenes the banner is hidden but bannerShow stays true. In every other scene
		// ShowBannerAd is called on each frame.
		if(mActiveScene == SceneName.SCENE_QUIZ_ANSWER || mActiveScene == SceneName.SCENE_EDIT_AVATAR)
		{
			if(bannerShow){
				AdmobAd.Instance().HideBannerAd();
			}
		}else{
			AdmobAd.Instance().ShowBannerAd();
		}
		
		// The coin label refreshes only on these four scenes, and only after the profile request
		// has finished.
		if(mActiveScene == SceneName.SCENE_REDEEM_COIN || mActiveScene == SceneName.SCENE_HEAD2HEAD || mActiveScene == SceneName.SCENE_HEAD2HEADFIXTURES || mActiveScene == SceneName.SCENE_QUIZ_ANSWER)
		{
			if(_updateCoin && mProfile.isDone())
			{
				print("do update coins to "+PlayerPrefs.GetInt("coin").ToString());
				SetCoinNumber(PlayerPrefs.GetInt("coin").ToString());
				_updateCoin = false;
			}
		}
		// This is checked on each frame, so SetLoading(true) is applied again for as long as the
		// count stays above zero.
		if(loadingcount>0){
			SetLoading(true);
		}
		
		// Open notification
		if(openBetNotifDataReady && mBetting.isDone())
		{
			// Raises one notification per bet in the loaded list, always with the default friend
			// name. Clearing the flag afterwards stops the same list from being raised again on
			// the next frame.
			int size = mBetting.getSize();
			print("MYBET DATA SIZE: "+size.ToString());
			for(int i=0;i<size;i++)
			{
				showNotification(mBetting.getMyBetElementOf(i).getHomeTeamName(),
						mBetting.getMyBetElementOf(i).getAwayTeamName(),
						mBetting.getMyBetElementOf(i).getHomeGoals(),
						mBetting.getMyBetElementOf(i).getAwayGoals(),
						mBetting.getMyBetElementOf(i).getBetType(),
						mBetting.getMyBetElementOf(i).getFixId(),"Your friend");
			}
			
			openBetNotifDataReady = false;
		}
		
		/// <summary>
		/// Download Inventory
		/// </summary>
		
		if(mTeams.isDone())
		{
			// On each frame in which the team list reports done, LoadData is tried first. Only
			// when it returns false are the team data and the inventory list built.
			print("Total Team Di server>>>>" + mTeams.getSize() + "asdasdsad");
			
			if(!LoadData())
			{
				SetupTeamData();
				CreateInventoryList();	
			}
		}
		
		// isDone parses the ITEMS reply only once, so it is asked only after the list is built.
		if(_invDataReady && mInventoryData.isDone())
		{
			for(int i=0; i< mInventoryData.getSize(); i++)
			{
				// Item ids are the team id, side and type joined as text with no separator, so
				// team 12, side 0, type 3 gives "1203". Every list entry with that id is unlocked,
				// and this loop never locks an entry.
				string checkCode = mInventoryData.getElementOf(i).getTeamID().ToString()
									+ mInventoryData.getElementOf(i).getSide().ToString()
									+ mInventoryData.getElementOf(i).getType().ToString();
				
				for(int j=0; j < InventoryList.Count; j++)
				{
					if(String.Compare(InventoryList[j].GetItemID(),checkCode) == 0)
					{
						InventoryList[j].SetUnlockItem(true);	
					}
						
				}
			}
		}
		
		/// <summary>
		/// ScenyProfile
		/// </summary>
		if(mActiveScene == SceneName.SCENE_PROFILE)
		{
			// Runs on each frame in which the profile request reports done, so the labels, slider
			// and avatar are rewritten every such frame, not once.
			if(mProfile.isDone())
			{
				//set Number of Coin
				SetCoinNumber(PlayerPrefs.GetInt("coin").ToString());
				// Level progress is measured from the experience needed for the current level. For
				// example, exp 10, a last threshold of 8 and a next threshold of 14 give "2 / 6"
				// on the label and a slider at about 0.33.
				mProfileUI.setLabelLevelValue(PlayerPrefs.GetInt("level").ToString());
				
				// current exp - tolastexp = current exp next level(3)
				int currentExp = PlayerPrefs.GetInt("exp") - mProfile.getLastExpNextLvl();
				// currentexpnextlevel(6) - lastexpnextlevel(3) = 3
				int nextExp = mProfile.getCurrentExpNextLvl() - mProfile.getLastExpNextLvl();
				// 3/3
				float dec = (float)currentExp/nextExp;
				//set Slider Pos render
				mProfileUI.setCurrentSliderValue(dec);
				//set Label in slider render
				mProfileUI.setlabelExperienceValue(currentExp.ToString() + " / " + nextExp.ToString());
				
				mProfileUI.setJugglingDisplay(PlayerPrefs.GetInt("maxjuggle").ToString());
				// The four equipped ids are taken from the profile reply as strings and then
				// applied by ChangeCurrentAvatar.
				mShirtEquipedID = mProfile.getShirt().ToString();
				mShortEquipedID = mProfile.getShort().ToString();
				mSocksEquipedID = mProfile.getSocks().ToString();
				mShoesEquipedID = mProfile.getShoes().ToString();
				
				ChangeCurrentAvatar();
			}
		}
		else if(mActiveScene == SceneName.SCENE_MAIN)
		{
			// The main scene updates only the coin label and the avatar, not the level, experience
			// or juggling values.
			if(mProfile.isDone())
			{
				//set Number of Coin
				SetCoinNumber(PlayerPrefs.GetInt("coin").ToString());
				
				mShirtEquipedID = mProfile.getShirt().ToString();
				mShortEquipedID = mProfile.getShort().ToString();
				mSocksEquipedID = mProfile.getSocks().ToString();
				mShoesEquipedID = mProfile.getShoes().ToString();
				
				ChangeCurrentAvatar();
			
			}
		}
		
		/// <summary>
		/// Check Key
		/// </summary>
		//for backend, settings
		if(Application.platform == RuntimePlatform.Android){
			// On Android the Menu key opens settings from any other scene; the check stops
			// settings from being opened again over itself.
			if(Input.GetKeyDown(KeyCode.Menu) && mActiveScene != SceneName.SCENE_SETTINGS)
			{
				SwitchScene(SceneName.SCENE_SETTINGS);
			}	
		}
		//for back button
		if(Application.platform == RuntimePlatform.Android){
			// The back key goes through DisplaySidebar, except in avatar editing, where this block
			// does nothing.
			if(Input.GetKeyDown(KeyCode.Escape) && mActiveScene != SceneName.SCENE_EDIT_AVATAR)
			{
				DisplaySidebar();
			}	
		}
		
		if(mActiveScene != SceneName.SCENE_PROFILE && mActiveScene != SceneName.SCENE_EDIT_AVATAR)
		{
			// Outside the profile scene and the avatar editor, the running animation is requested
			// on every frame.
			PlayAnimation(AnimationChoices.ANIMATION_RUNNING);
		}
		
		// Animation
		mCurrentTimeToGainExp -= Time.deltaTime;
		// When the experience timer runs out, mExpGained is added and the timer restarts. It
		// restarts at the normal period, or at the in-game period for the quiz or juggling, or at
		// the editor period while editing the avatar on the profile scene; those last two also set
		// the matching gain.
		if(mCurrentTimeToGainExp <= 0f)
		{
			UpdateCurrentExperienceAndLevel(mExpGained);
			mCurrentTimeToGainExp = mTimeToGainExp;
			if(mActiveScene == SceneName.SCENE_QUIZ_GAMES ||IsPlayingJuggle()){
				mCurrentTimeToGainExp = mTimeToGainExpInGame;
				mExpGained = mExpGainedInGame;	
			}else if(mActiveScene == SceneName.SCENE_PROFILE && IsEditingAvatar())
			{
				mCurrentTimeToGainExp = mTimeToGainExpInEditAvatar;
				mExpGained = mExpGainedInEditAvatar;	
			}
		}

		// IsOnce marks a one-shot mode change: only the first matching branch runs, and each
		// branch clears IsOnce. Entering the quiz switches to in-game rates and sets GameExpIsOn,
		// so the next IsOnce outside the quiz restores normal rates with a gain of 1.
		if(mActiveScene == SceneName.SCENE_QUIZ_GAMES && IsOnce())
		{
			print("Ini Quiz game coi double exp");
			mCurrentTimeToGainExp = mTimeToGainExpInGame;
			mExpGained = mExpGainedInGame;
			SetIsOnce(false);
			SetGameExpIsOn(true);
		}
		else if(IsOnce() && GameExpIsOn())
		{
			print("balik ke Exp biasa coi");
			mCurrentTimeToGainExp = mTimeToGainExp;
			mExpGained = 1f;
			SetIsOnce(false);
			SetGameExpIsOn(false);
		}
		else if(IsOnce() && IsEditingAvatar()){
			print("Masuk Edit Profile");
			mCurrentTimeToGainExp = mTimeToGainExpInEditAvatar;
			mExpGained = mExpGainedInEditAvatar;
			SetIsOnce(false);
			SetEditingAvatarIsOn(true);
		}
		else if(IsOnce() &&EditingAvatarIsOn()){
			print("Keluar dari editing profile");
			mCurrentTimeToGainExp = mTimeToGainExp;
			mExpGained = 1f;
			SetIsOnce(false);
			SetEditingAvatarIsOn(false);
		}
		else if(IsOnce() && IsPlayingJuggle()){
			print("Bermain Juggle");
			mCurrentTimeToGainExp = mTimeToGainExpInGame;
			mExpGained = mExpGainedInGame;
			SetIsOnce(false);
		}
		else if(!IsPlayingJuggle() && IsOnce())
		{
			// When not juggling, the accumulated points are saved for the user as an int, so any
			// fraction is dropped (7.9 is sent as 7). The points are then cleared and normal rates
			// restored.
			mProfile.storeAddExp(PlayerPrefs.GetString("userid"),(int)mCurrentExpPoints,ref mErrorMessage);
			mCurrentExpPoints = 0f;
			mCurrentTimeToGainExp = mTimeToGainExp;
			mExpGained = 1f;
			SetIsOnce(false);	
		}
		else if(!IsEditingAvatar() && IsOnce())
		{
			mCurrentTimeToGainExp = mTimeToGainExp;
			mExpGained = 1f;
			SetIsOnce(false);
		}
		else if(!IsPlayingJuggle() && IsOnce())
		{
			mCurrentTimeToGainExp = mTimeToGainExp;
			mExpGained = 1f;
			SetIsOnce(false);
		}
		
		/// <summary>
		/// Check List News Data Download
		/// </summary>
		/// Check Ready Data Or Not in Update
		if(mActiveScene == SceneName.SCENE_NEWS || mActiveScene == SceneName.SCENE_SUB_NEWS
			|| mActiveScene == SceneName.SCENE_SUB_HEADLINE)
		{
			// The news list is sized only while the count is 0 and no flag array exists. Once the
			// reply is done, one downloaded flag per item is created; an empty reply still leaves
			// a zero-length array, which stops this block from running again.
			if(mNumOfNews == 0 && mNewsDownloaded == null)
			{
				if (mNews && mNews.isDone())
				{
					mNewsIsReady = true;
					mNumOfNews = mNews.getSize();
					mNewsDownloaded = new bool[mNumOfNews];
					loading = false;
				}
				else if(mNews)
				{
					// A pending reply also clears loading, but if mNews is missing, loading is
					// left as it is.
					loading = false;	
				}
			}
			
			if(mNumOfHeadlines == 0 && mHeadlinesDownloaded == null)
			{
				if (mHeadlines && mHeadlines.isDone())
				{				
					mHeadlinesIsReady = true;
					mNumOfHeadlines = mHeadlines.getSize();
					mHeadlinesDownloaded = new bool[mNumOfHeadlines];
					loading = false;
				}
				else
				{
					// Unlike the news block, this else also covers a missing mHeadlines, so
					// loading is cleared in that case too.
					loading = false;	
				}
			}
		}
	}
	

	/// <summary>
	/// The callback that MoveSidebar names for the closing move. It brings back the ball and the
	/// character hidden when the sidebar opened, and on the profile scene plays the invite clip.
	/// </summary>
	private void ShowModel()
	{
		mBall.gameObject.SetActive(true);
		mCharacter.gameObject.SetActive(true);
		if(mActiveScene == SceneName.SCENE_PROFILE)
			mCharacter.animation.Play("Invite_Play");
	}
	
	/// <summary>
	/// Moves the sidebar, header, current scene content and background to the same position, with
	/// the same duration and linear easing, so they slide as one block. An x of 0 is the closed
	/// position, and only that move calls ShowModel when it completes. On the profile scene only
	/// its InsideProfile child is moved.
	/// </summary>
	public void MoveSidebar (float x, float y, float z)
	{
		if(x == 0f)
		{
			if(mPanelSidebar)
			{
				iTween.MoveTo(mPanelSidebar, iTween.Hash("x", x, "y", y, "z", z, "time",  mMoveDuration, "oncomplete", "ShowModel", "oncompletetarget", this.gameObject,"easetype","linear"));
			}			
		}
		else
		{
			if(mPanelSidebar)
			{
				iTween.MoveTo(mPanelSidebar, iTween.Hash("x", x, "y", y, "z", z, "time",  mMoveDuration,"easetype","linear"));				
			}
		}
		
		if(mPanelHeader)
		{
			iTween.MoveTo(mPanelHeader, iTween.Hash("x", x, "y", y, "z", z, "time",  mMoveDuration,"easetype","linear"));			
		}
		
		if(mActiveScene == SceneName.SCENE_PROFILE)
		{
			if(mActiveObject.transform.FindChild("InsideProfile").gameObject)
			{
				iTween.MoveTo(mActiveObject.transform.FindChild("InsideProfile").gameObject, iTween.Hash("x", x, "y", y, "z", z, "time",  mMoveDuration,"easetype","linear"));
			}
		}
		else
		{
			iTween.MoveTo(mActiveObject, iTween.Hash("x", x, "y", y, "z", z, "time",  mMoveDuration,"easetype","linear"));	
		}
		
		if(mBackground)
		{
			iTween.MoveTo(mBackground, iTween.Hash("x", x, "y", y, "z", z, "time",  mMoveDuration,"easetype","linear"));			
		}
	}
	
	/// <summary>
	/// Handles the back action for the current scene. Sub-scenes switch to their parent, and panels
	/// opened over the profile or games scene are closed in place, with mActiveScene set directly
	/// instead of through SwitchScene. Settings and every other scene toggle the sidebar.
	/// </summary>
	public void DisplaySidebar()
	{
		const float deviceWidthRelateToSidebarWidth = 0.37f;
		switch(mActiveScene)
		{
			case SceneName.SCENE_SUB_HEADLINE:
				 SwitchScene(SceneName.SCENE_NEWS);
				 break;
			case SceneName.SCENE_SUB_NEWS:
				 SwitchScene(SceneName.SCENE_NEWS);
				 break;
			case SceneName.SCENE_QUIZ_GAMES:
				 SwitchScene(SceneName.SCENE_GAMES);
				 break;
			case SceneName.SCENE_QUIZ_GAMES_CONTENT:
				 // Leaving quiz content shows the level chooser again and destroys up to three
				 // page prefabs found by name, each only if it exists.
				 mActiveObject.GetComponent<SubQuizGame_Created>().mPanelChooseLevel.SetActive(true);
				if((GameObject.Find("Prefab_PanelPage1")))
				{
					Destroy(GameObject.Find("Prefab_PanelPage1"));
				}
				if((GameObject.Find("Prefab_PanelPage2")))
				{
					Destroy(GameObject.Find("Prefab_PanelPage2"));
				}
				if((GameObject.Find("Prefab_PanelPage3")))
				{
					Destroy(GameObject.Find("Prefab_PanelPage3"));
				}
				if(mActiveObject.transform.FindChild("PanelGameLevel").GetComponent<SubQuizMenuLevel>())
				{
					mActiveObject.transform.FindChild("PanelGameLevel").GetComponent<SubQuizMenuLevel>().mGOPageMenuLevel.SetActive(false);
				}			
				showSidebarButton(true);
				mActiveScene = SceneName.SCENE_GAMES;
				break;
			// The quiz answer panel handles its own return, and mActiveScene is not changed here.
			case SceneName.SCENE_QUIZ_ANSWER:
				mActiveObject.transform.FindChild("PanelAnswerQuestion").GetComponent<SubQuizGame>().BackToMenu();
				break;
			case SceneName.SCENE_HEAD2HEAD:
				 SwitchScene(SceneName.SCENE_SCHEDULES);
				 break;
			case SceneName.SCENE_HISTORY:
				 SwitchScene(SceneName.SCENE_PROFILE);
				 break;
			case SceneName.SCENE_SUB_COMPETITION:
				 SwitchScene(SceneName.SCENE_COMPETITION);
				 break;
			case SceneName.SCENE_ADD_TEAMS:
				 SwitchScene(SceneName.SCENE_TEAMS);
				 break;
			case SceneName.SCENE_SUB_TEAMS:
				 SwitchScene(SceneName.SCENE_TEAMS);
				 break;
			case SceneName.SCENE_ADD_TEAMS_LEAGUE:
				 SwitchScene(SceneName.SCENE_ADD_TEAMS);
				 // Data is saved after the switch back to the team list.
				 SaveData();
				
				 break;
			case SceneName.SCENE_HEAD2HEADFIXTURES:
				 SwitchScene(SceneName.SCENE_SUB_COMPETITION);
				 break;
			case SceneName.SCENE_ACHIEVEMENT:
				  mActiveObject.GetComponent<Profile_Created>().closeAchievements();
				  mActiveScene = SceneName.SCENE_PROFILE;
				  break;
			case SceneName.SCENE_REDEEM_COIN:
				  mActiveObject.GetComponent<Profile_Created>().closePanelRedeem();
				  mActiveScene = SceneName.SCENE_PROFILE;
				  break;
			case SceneName.SCENE_SEND_COIN:
				  mActiveObject.GetComponent<Profile_Created>().CloseSendCoin();
				  mActiveScene = SceneName.SCENE_PROFILE;
				  break;
			case SceneName.SCENE_EDIT_AVATAR:
				  mActiveObject.GetComponent<Profile_Created>().CloseInventory();
				  mActiveScene = SceneName.SCENE_PROFILE;
				  break;
			case SceneName.SCENE_SETTINGS:
				// Settings are saved on every back press here. The sidebar then toggles as in the
				// default case, but no notification popup is removed.
				SaveSettingData();
				const float deviceWidthRelateToSidebarWidthSettings = 0.37f;
				
				
				if(!mDisplaySidebar)
				{
					mBall.gameObject.SetActive(false);
					mCharacter.gameObject.SetActive(false);
					// Before opening, the sidebar panel's y position and its clip offset are reset
					// to 0, while the clip size (z, w) is kept.
					mUIPanelSidebar.transform.localPosition = new Vector3(mUIPanelSidebar.transform.localPosition.x,0f,mUIPanelSidebar.transform.localPosition.z);
					mUIPanelSidebar.clipRange = new Vector4(0f,0f,mUIPanelSidebar.clipRange.z, mUIPanelSidebar.clipRange.w);
				
					MoveSidebar(deviceWidthRelateToSidebarWidthSettings,0,0);
				}
				else
				{
					MoveSidebar(0,0,0);				
				}
				// The flag flips after the move starts, so DisplayCancelButton receives the new
				// state: true when the sidebar is now open.
				mDisplaySidebar = !mDisplaySidebar;
				
				DisplayCancelButton(mDisplaySidebar);
				
				break;
			default:
				if(!mDisplaySidebar)
				{
					mBall.gameObject.SetActive(false);
					mCharacter.gameObject.SetActive(false);
					mUIPanelSidebar.transform.localPosition = new Vector3(mUIPanelSidebar.transform.localPosition.x,0f,mUIPanelSidebar.transform.localPosition.z);
					mUIPanelSidebar.clipRange = new Vector4(0f,0f,mUIPanelSidebar.clipRange.z, mUIPanelSidebar.clipRange.w);
				
					MoveSidebar(deviceWidthRelateToSidebarWidth,0,0);
				}
				else
				{
					MoveSidebar(0,0,0);				
				}
				mDisplaySidebar = !mDisplaySidebar;
				
				DisplayCancelButton(mDisplaySidebar);
				
				GameObject pop;
				// An open notification popup is removed whenever the sidebar toggles in this case.
				pop = GameObject.Find("PopUp_Notification");
				if(pop != null)
				{
					GameObject.DestroyObject(pop);
				}
				break;
		}
	}
	
	/// <summary>
	/// Applies the cancel button again to match the current sidebar state.
	/// </summary>
	public void OnCompleteDisplayCancelButton()
	{
		DisplayCancelButton(mDisplaySidebar);
	}
}
