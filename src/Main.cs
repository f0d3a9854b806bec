/*
 * Holds app-wide state for a Unity soccer app: favourite teams, header labels, news and headline
 * data, experience settings and a 3D character with a ball. Awake sets flags and experience
 * constants, reads or creates the PlayerPrefs profile keys (a userid of "0" marks a guest) and
 * fills the coin label. Start then builds the achievements, attaches the Teams and Items
 * components, finds the character and ball models and starts a repeating heartbeat coroutine. Data
 * components are added to this GameObject by type name and replaced by destroying the previous
 * one. PlayAnimation does its setup once per mFlagPlay arming, then chains iTween legs whose
 * completion callbacks flip mToRight and mToLeft.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography; 
using System.Collections;
using System.Collections.Generic;

public partial class Main : MonoBehaviour {
	
	public List<InventoryDataArrange> InventoryList = new List<InventoryDataArrange>();
	public List<AchievementData> AchievementList = new List<AchievementData>();
	public List<TeamData> TeamDataList = new List<TeamData>();
	public SettingData DataSetting = new SettingData();
	/// <summary>
	/// Passed by ref to every data component's init. CreateNews and CreateHeadlines clear it first;
	/// Awake and Start do not, so a message from an earlier call can still be here.
	/// </summary>
	public string mErrorMessage = string.Empty;
	
	/// <summary>
	/// Always created in Awake; initOther runs only for a stored userid other than "0".
	/// </summary>
	private SoccerData.Profile mProfile;
	/// <summary>
	/// Replaced on each procBetNotification call.
	/// </summary>
	private SoccerData.Bettings mBetting;
	private bool mbProfileUpdate = false;
	private bool openBetNotifDataReady = false;
	
    #region other variable 
	private int loadingcount = 0;
	private bool _updateCoin = false;
	private bool _showredeemscene = false;
	
	private string id_AdmobAds;
	private bool isbanner = false;
	private bool _bannerOnRequest = false;
	private bool _invDataReady = false; 
	private bool bannerShow = false;
	private bool loading = true;
	#endregion
	
	public List<TeamData> GetTeamDataList()
	{
		return this.TeamDataList;
	}
	
	/// <summary>
	/// Appends to the caller's list without clearing it. Reusing one list across two calls with 2
	/// favourites leaves 4 entries.
	/// </summary>
	public void GetFavoriteTeamDataList(ref List<TeamData> favoriteList)
	{
		for(int i =0;i<TeamDataList.Count;i++)
		{
			print (TeamDataList.Count+"<<<,,,<<<,,<<");
			if(this.TeamDataList[i].IsFavorite())
			{
				favoriteList.Add(TeamDataList[i]);
			}
		}
	}
	
	/// <summary>
	/// string.CompareTo compares by the current culture, and 0 means equal. Only the first matching
	/// team is marked. An unknown name changes nothing but is still logged with the favourite count
	/// below.
	/// </summary>
	public void AddFavoriteTeam(string name)
	{
		for(int i =0;i<TeamDataList.Count;i++)
		{
			print ("Team - teamnya apa aja >>>>>>>>>"+TeamDataList[i].GetName()+i);
			if(this.TeamDataList[i].GetName().CompareTo(name) == 0)
			{
				this.TeamDataList[i].SetFavorite(true);
				break;
			}
		}
		print("menambahkan fav team"+GetFavoriteTeamCount());
	}
	
	/// <summary>
	/// Mirrors AddFavoriteTeam: it clears only the first culture-equal match and silently ignores
	/// unknown names.
	/// </summary>
	public void RemoveFavoriteTeam(string name)
	{
		for(int i =0; i < TeamDataList.Count; i++)
		{
			if(this.TeamDataList[i].GetName().CompareTo(name) == 0)
			{
				this.TeamDataList[i].SetFavorite(false);
				break;
			}
		}
	}
	
	public int GetTeamCount()
	{
		return TeamDataList.Count;
	}
	
	/// <summary>
	/// Walks the whole list on every call, so the cost grows with the team count.
	/// </summary>
	public int GetFavoriteTeamCount()
	{
		int count = 0;
		for(int i =0; i < TeamDataList.Count; i++)
		{
			if(this.TeamDataList[i].IsFavorite())
			{
				count++;
			}
		}
		return count;
	}
	
	public void Add(TeamData item)
	{
		TeamDataList.Add(item);
	}

	/// <summary>
	/// Only adds to the running points. mLevelCharacter and mExpGainedToLevelUp are not touched
	/// here, so no level-up is worked out.
	/// </summary>
	private void UpdateCurrentExperienceAndLevel(float exp)
	{
		mCurrentExpPoints += exp;
	}
	
	#region SET variable 
	
	/// <summary>
	/// mHeaderLoadingIcon must be assigned in the inspector, or this throws.
	/// </summary>
	public void SetLoading(bool loading)
    {
        mIsLoading = loading;
        mHeaderLoadingIcon.SetActive(mIsLoading);
    }
	
	public bool IsLoading()
	{
		return mIsLoading;
	}
	
	/// <summary>
	/// Text longer than 15 characters becomes its first 12 plus "...", which is 15 in all. A
	/// 20-character name shows as 12 + "..."; a 15-character name stays whole. A null text throws
	/// at Length, after the label has already been set.
	/// </summary>
	public void SetHeaderText(string text)
	{
		mHeaderText.GetComponent<UILabel>().text = text;
		if(text.Length > 15)
		mHeaderText.GetComponent<UILabel>().text = text.Substring(0,12) + "...";
	}
	
	public void SetCoinNumber(string text)
	{
		mHeaderCoin.GetComponent<UILabel>().text = text;
	}
	
	public SceneName GetSceneName()
	{
		return mActiveScene;
	}
	
	public int GetIndexHelper()
	{
		return mSceneIndexHelper;
	}
	
	public void SetIndexHelper(int indexNumber)
	{
		mSceneIndexHelper = indexNumber;
	}
	
	public string GetServerName()
	{
		return mServerName;
	}
	
	public bool IsEditingAvatar()
	{
		return mIsEditingAvatar;
	}
	
	public void SetEditAvatar(bool enable)
	{
		mIsEditingAvatar = enable;
	}
	
	public void SetFrequencyTime(float time)
	{
		mUpdateFreqTime = time;
	}
	
	public float GetFrequencyTime()
	{
		return mUpdateFreqTime;
	}
	
	/// <summary>
	/// Reads the juggling state from the profile UI, and only while the profile scene is active. In
	/// every other scene it returns false, whatever SetPlayJuggle stored in mIsPlayingJuggle.
	/// </summary>
	public bool IsPlayingJuggle()
	{
        if(mActiveScene == SceneName.SCENE_PROFILE)
		{
			return mProfileUI.isJuggling;
		}
		
		return false;
	}
	
	public void SetPlayJuggle(bool enable)
	{
		mIsPlayingJuggle = enable;
	}
	
	public bool IsOnce()
	{
		return mOnce;
	}
	
	public void SetIsOnce(bool once)
	{
		mOnce = once;
	}
	
	public bool GameExpIsOn()
	{
		return mGameExpIsOn;
	}
	
	public void SetGameExpIsOn(bool enable)
	{
		mGameExpIsOn = enable;
	}
	
	public bool EditingAvatarIsOn()
	{
		return mIsDoneEditingAvatar;
	}
	
	public void SetEditingAvatarIsOn(bool enable)
	{
		mIsDoneEditingAvatar = enable;
	}
	
	/// <summary>
	/// Only ADD_EXP_WHEN_WIN has a case; every other status adds nothing. The amount added is
	/// mExpGainedBetWon, which is initialised to 0.
	/// </summary>
	public void AddExperience(Main.AddExperienceStatus status)
	{
		switch(status)
		{
		case AddExperienceStatus.ADD_EXP_WHEN_WIN:
			UpdateCurrentExperienceAndLevel(mExpGainedBetWon);
			break;
		}

	}
	#endregion
	
	public void SetFacebookFriendID(string IdFacebook)
	{
		mFacebookID = IdFacebook;
	}
	
	public string GetFacebookFriendID()
	{
		return mFacebookID;
	}
	
	#region News
	/// <summary>
	/// mNewsDownloaded must already be allocated with more than index entries. DestroyNews sets it
	/// to null and CreateNews does not allocate it.
	/// </summary>
	public bool NewsIsDownloaded(int index)
	{
		return mNewsDownloaded[index];
	}

	public void SetNewsIsDownloaded(int index, bool downloaded)
	{
		mNewsDownloaded[index] = downloaded;
	}
	
	/// <summary>
	/// Any earlier news component is destroyed first. If init reports an error, this returns early
	/// and leaves mNumOfNews at -1 (from Awake or DestroyNews) but keeps the new component. On
	/// success the count is 0 and the ready flag is false until loading code sets it.
	/// </summary>
	public void CreateNews()
	{
		if(mNews)
			DestroyNews();
		
		// Unity's AddComponent by type name; the "as" cast yields null if the added component is
		// not a SoccerDatas.
		mNews = gameObject.AddComponent("SoccerDatas") as SoccerData.SoccerDatas;
		mErrorMessage = string.Empty;
		mNews.init("NEWS", ref mErrorMessage);
		if (!string.IsNullOrEmpty(mErrorMessage)) 
		{
			return;
		}

		mNumOfNews = 0;
		mNewsIsReady = false;
	}
	
	/// <summary>
	/// Resets the count to -1, the value that means no news component, and drops the downloaded
	/// flags. Unity destroys the component at the end of the frame, so mNews still refers to it
	/// until then.
	/// </summary>
	public void DestroyNews()
	{
		mNewsDownloaded = null;
		mNumOfNews = -1;
		mNewsIsReady = false;
		
		DestroyObject(mNews);
	}
	
	public SoccerData.SoccerDatas GetNews()
	{
		return mNews;
	}
	
	/// <summary>
	/// Unity's bool conversion is false once the component is destroyed, so this also turns false
	/// after DestroyNews.
	/// </summary>
	public bool NewsIsReady()
	{
		return mNews && mNewsIsReady;
	}
	
	public int GetNumOfNews()
	{
		return mNumOfNews;
	}
	
	#endregion
	
	#region Headlines
	public bool HeadlinesIsDownloaded(int index)
	{
		return mHeadlinesDownloaded[index];
	}
	
	public void SetHeadlinesIsDownloaded(int index, bool downloaded)
	{
		mHeadlinesDownloaded[index] = downloaded;
	}
	
	/// <summary>
	/// Same life cycle as CreateNews, but with the "HEADLINE" key and the headline count and flags.
	/// </summary>
	public void CreateHeadlines()
	{
		if(mHeadlines)
			DestroyHeadlines();
		
		mHeadlines = gameObject.AddComponent("SoccerDatas") as SoccerData.SoccerDatas;
		mErrorMessage = string.Empty;
		mHeadlines.init("HEADLINE", ref mErrorMessage);
		if (!string.IsNullOrEmpty(mErrorMessage)) 
		{
			return;
		}
		
		mNumOfHeadlines = 0;
		mHeadlinesIsReady = false;
	}
	
	/// <summary>
	/// Resets the headline count to -1 and drops its flags, the same as DestroyNews does for news.
	/// </summary>
	public void DestroyHeadlines()
	{
		mHeadlinesDownloaded = null;
		mNumOfHeadlines = -1;
		mHeadlinesIsReady = false;
		
		DestroyObject(mHeadlines);
	}
	
	public SoccerData.SoccerDatas GetHeadlines()
	{
		return mHeadlines;
	}
	
	public bool HeadlinesIsReady()
	{
		return mHeadlines && mHeadlinesIsReady;
	}
	
	public int GetNumOfHeadlines()
	{
		return mNumOfHeadlines;
	}
	#endregion
	
	public void setIndexNews(int index_news)
	{
		mIndexNews = index_news;
	}
	
	public int getIndexNews()
	{
		return mIndexNews;
	}
	
	/// <summary>
	/// Replaces the array, so every image flag starts again as false. Later set and get calls must
	/// use indices below max_News.
	/// </summary>
	public void setHowManyNews(int max_News)
	{
		mNewsAlreadyHasImage = new bool[max_News];
		for(int i = 0; i < max_News; i++)
		{
			mNewsAlreadyHasImage[i] = false;
		}
	}
	
	public void setHowManyHeadline(int max_Headline)
	{
		mHeadlineAlreadyHasImage = new bool[max_Headline];
		for(int i = 0; i < max_Headline; i++)
		{
			mHeadlineAlreadyHasImage[i] = false;
		}	
	}
	
	/// <summary>
	/// Throws if setHowManyNews has not been called or the index is out of range.
	/// </summary>
	public void setNewsAlreadyHasImage(int index)
	{
		mNewsAlreadyHasImage[index] = true;
	}
	
	public bool getNewsAlreadyHasImage(int index)
	{
		return mNewsAlreadyHasImage[index];
	}
	
	/// <summary>
	/// Same precondition as setNewsAlreadyHasImage, with setHowManyHeadline as the allocator.
	/// </summary>
	public void setHeadlineAlreadyHasImage(int index)
	{
		mHeadlineAlreadyHasImage[index] = true;	
	}
	
	public bool getHeadlineAlreadyHasImage(int index)
	{
		return mHeadlineAlreadyHasImage[index];
	}
	
	public void SetFingerDown(bool isDown)
	{
		mFingerIsDown = isDown;
		if(!isDown)
		{
		}
	}
	
	#region Sidebar Variable
	private bool mDisplaySidebar;
    private bool mHeaderButtonLeftActive;
    private bool mHeaderButtonRightActive;
    /// <summary>
    /// Set to 0.4 seconds in Awake.
    /// </summary>
    private float mMoveDuration;
    private int mSceneIndexHelper;
    private int mLevelCharacter;
    private string mServerName;
    private GameObject mPassiveObject;
    private GameObject mHeaderSpawnedObjectButton;
    #endregion

    #region Game object
    // Game object of sidebar
    public GameObject mHideSidebarButton;
    public GameObject mPanelSidebar;
    public GameObject mPanelHeader;

    // Game object of header and button
    public GameObject mHeaderText;
    public GameObject mHeaderCoin;
    public GameObject mHeaderCoinTexture;
    public GameObject mHeaderObjectButtonL;
    public GameObject mIconButtonL;
    public GameObject mHeaderObjectButtonR;
    public GameObject mIconButtonR;
    public GameObject mCharacter3D;
    public GameObject mHeaderBackgroundTile;
    public GameObject mHeaderLoadingIcon;
    #endregion
    
    #region profile
    /// <summary>
    /// One-shot arming flag for PlayAnimation. Start sets it to true, and each animation case
    /// clears it after its setup, so setup runs once per arming.
    /// </summary>
    public bool mFlagPlay = false;
    private bool mFlagPlayAnim = false;
    /// <summary>
    /// Direction of the current iTween leg. Both flags are false until a RUNNING, WIN or INJURED
    /// setup sets mToRight.
    /// </summary>
    private bool mToLeft = false;
    private bool mToRight = false;
    /// <summary>
    /// Start sets this to false after the inventory list is built.
    /// </summary>
    public bool mReInitInventory = false;
    #endregion
    
    #region Model_variable
    private GameObject mCharacter;
    public GameObject mModel3D;
    public Animation BoyCharAnim;
	
	private GameObject mBall;
    public Animation BallAnim;
	
    public CapsuleCollider SpinModel;
    #endregion
    
    #region profile_edit_variable
    private GameObject profile_edit;
    private GameObject profile_main;
	
	public Profile_Created mProfileUI;
	public UIPanel mUIPanelSidebar;
    #endregion
    
    #region Character_Var_Juggling
    /// <summary>
    /// Seconds between heartbeats. Start parses it from GetStringData and falls back to 30.
    /// </summary>
    public float mUpdateFreqTime;
    /// <summary>
    /// Set to true on every heartbeat.
    /// </summary>
    public bool mReadyforUpdate= false;
    
    #endregion
    
    #region NEW_CONCEPT_Var
    
    private float PosX;
    private bool TurnArround = false;
    
    public GameObject mActiveObject;
    public GameObject mNotificationIcon;
    public SceneName mActiveScene;
    public GameObject mBackground;
    public string mShirtEquipedID;
    public string mShortEquipedID;
    public string mSocksEquipedID;
    public string mShoesEquipedID;
    public GameObject mSmallBackGroundHeader;
    #endregion
    
    //profile
    private bool mProfileFlag;

    private SoccerData.Teams mTeams;
    public SoccerData.Items mInventoryData;
    public Material Shirt_Material;
    public Material Short_Material;
    public Material Socks_Material;
    public Material Shoes_Material;
    
    #region DALDEFEN_News_Variable
    private SoccerData.SoccerDatas mNews;
    private bool[] mNewsDownloaded;
    private bool mNewsIsReady = false;
    private int mNumOfNews;
    
    private SoccerData.SoccerDatas mHeadlines;
    private bool[] mHeadlinesDownloaded;
    private bool mHeadlinesIsReady = false;
    private int mNumOfHeadlines;

    public bool Notification = false;
    public bool alreadyNotif = false;

    // to check the update of data
    public bool mNewsUpdated = false;
    public bool mHeadlineUpdated = false;
    public int mIndexNews = 0;

    public bool[] mNewsAlreadyHasImage;
    public bool[] mHeadlineAlreadyHasImage;
    public UISlicedSprite SidebarButton;
	public UISlicedSprite SidebarIcon;
	
    #endregion


	/// <summary>
	/// Awake sets the gain intervals (60, 5 and 30 seconds) and gains of 1 point each. The bet and
	/// quiz gains start at 0.
	/// </summary>
	private float mnSecondStep = 60.0f;
    private float mStartTime;
    private float mTimeToGainExp;
    private float mTimeToGainExpInGame;
    private float mTimeToGainExpInEditAvatar;
    private float mExpGained;
    private float mExpGainedInGame;
    private float mExpGainedInEditAvatar;
    private float mExpGainedBetWon = 0;
    private float mExpGainedBetLost = 0;
    private float mExpGainedBetDraw = 0;
    private float mExpGainedQuizAnswerCorrect = 0;
    private float mExpGainedQuizAnswerWrong = 0;
    private float mExpGainedQuizAnswerSkip = 0;
    private float mCurrentTimeToGainExp;
    private float mCurrentExpPoints = 0;
    private float mTotalExpFromServer = 0;
    private float mExpGainedToLevelUp;
    
    private bool mIsLoading;
    private bool mIsPlayingJuggle = false;
    private bool mIsEditingAvatar = false;
    private bool mOnce = false;
    private bool mGameExpIsOn = false;
    private bool mIsDoneEditingAvatar = false;    
    private bool mCharacter3DOnTop;
    private bool mFingerIsDown = false;
	
	private string mFacebookID;

	
    /// <summary>
    /// Selects a branch in PlayAnimation. Each value maps to a clip name played on the character
    /// model.
    /// </summary>
    private enum AnimationChoices
    {
        ANIMATION_RUNNING,
        ANIMATION_IDLE,
        ANIMATION_JUNGGLING,
        ANIMATION_WIN,
        ANIMATION_LOSE,
        ANIMATION_LEVELUP,
        ANIMATION_TAUNT,
        ANIMATION_INJURED
    }

    /// <summary>
    /// Only ADD_EXP_WHEN_WIN is handled by AddExperience.
    /// </summary>
    public enum AddExperienceStatus
    {
        ADD_EXP_WHEN_WIN,
        ADD_EXP_WHEN_LOSE,
        ADD_EXP_WHEN_DRAW,
        ADD_EXP_WHEN_ANSWER_WRONG
    }

    /// <summary>
    /// Integer codes for item categories, 1 to 5.
    /// </summary>
    public static class ItemType
    {
        public const int ClubSet = 1;
        public const int JerseyTop = 2;
        public const int JerseyBottom = 3;
        public const int Socks = 4;
        public const int Shoes = 5;
    }
	
    #region DALDEFEN_add_character_animation
    /// <summary>
    /// Filled by the RUNNING setup: leg end points on x, a fixed y and z, and the leg duration in
    /// seconds.
    /// </summary>
    private float mStartPosX_Running;
    private float mEndPosX_Running;
    private float mKeepOnPosCharacter_Y;
    private float mKeepOnPosCharacter_Z;
    private float mTimeRunning;
    #endregion
    
    
    #region CharacterMethods
   
    /// <summary>
    /// Checks for null first, unlike the left and right button helpers, which need their objects
    /// assigned.
    /// </summary>
    void DisplayCancelButton(bool show)
    {
        if(mHideSidebarButton)
            mHideSidebarButton.SetActiveRecursively(show);
    }

    void DisplayButtonLeft(bool show)
    {
        mHeaderObjectButtonL.SetActiveRecursively(show);   
    }

    void DisplayButtonRight(bool show)
    {
        mHeaderObjectButtonR.SetActiveRecursively(show);  
    }
    #endregion

	#region Profile_Header
	/// <summary>
	/// iTween calls this when a running leg ends. It flips the direction and turns the model to
	/// face the way back over 1 second. After a rightward leg the model turns to y=90 and mToLeft
	/// is set. It does not start the next leg; that happens only when PlayAnimation(RUNNING) is
	/// called again.
	/// </summary>
	private void TurnAnimRun()
    {
        if (mToRight == true)
        {
            mToRight = false;
            mToLeft = true;
            iTween.RotateTo(mModel3D, iTween.Hash("x", 0.0f, "y", 90.0f, "z", 0.0f, "time", 1.0f, "easetype", "linear"));
        }
        else if (mToLeft == true)
        {
            mToRight = true;
            mToLeft = false;
            iTween.RotateTo(mModel3D, iTween.Hash("x", 0.0f, "y", 270.0f, "z", 0.0f, "time", 1.0f, "easetype", "linear"));
        }
    }

    /// <summary>
    /// Same flip as TurnAnimRun with the angles swapped: ending a rightward leg turns the model to
    /// y=270.
    /// </summary>
    private void TurnAnimWin()
    {
        if (mToRight == true)
        {
            mToRight = false;
            mToLeft = true;
            iTween.RotateTo(mModel3D, iTween.Hash("x", 0.0f, "y", 270.0f, "z", 0.0f, "time", 1.0f, "easetype", "linear"));
        }
        else if (mToLeft == true)
        {
            mToRight = true;
            mToLeft = false;
            iTween.RotateTo(mModel3D, iTween.Hash("x", 0.0f, "y", 90.0f, "z", 0.0f, "time", 1.0f, "easetype", "linear"));
        }
  
    }
    
    /// <summary>
    /// Only flips the flags. The injured case's rotation tween does the turning itself.
    /// </summary>
    private void TurnQuaterInjured()
    {
        if (mToRight == true)
        {
            mToRight = false;
            mToLeft = true;
        }
        else if (mToLeft == true)
        {
            mToRight = true;
            mToLeft = false;
        }
    }

    /// <summary>
    /// When mFlagPlay is set, the chosen case shows or hides the models, places the model and plays
    /// its clip, then clears the flag. RUNNING, WIN and INJURED then start a tween chosen by the
    /// direction flags, and that tween's oncomplete flips them. The other cases do nothing until
    /// the flag is armed again.
    /// </summary>
    private void PlayAnimation(AnimationChoices animation)
    {
        switch (animation)
        {
        case AnimationChoices.ANIMATION_RUNNING:
            {
                if(mFlagPlay == true)
                {
                    //For Big Screens
                    mStartPosX_Running = -0.41f;
                    mEndPosX_Running = 0.25f;
                   
                    mKeepOnPosCharacter_Y = 0.75f;
                    mKeepOnPosCharacter_Z = -0.10f;
                    mTimeRunning = 4f;
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(true);
                    // A quick 0.2-second turn to y=270 before the first rightward leg.
                    iTween.RotateTo(mModel3D, new Vector3(0, 270, 0), 0.2f);
                        
                    mFlagPlay = false;
                    mToRight = true;
                    mToLeft = false;
                }
                    
                // If neither flag is set, no leg starts.
                if(mToRight == true && mToLeft == false)
                {
                    mCharacter.animation.Play("run");
                    mBall.animation.Play("ballrun");
                    iTween.MoveTo(mModel3D, iTween.Hash("x", mEndPosX_Running, "y", mKeepOnPosCharacter_Y, "z", mKeepOnPosCharacter_Z, "time", mTimeRunning, "oncomplete", "TurnAnimRun", "oncompletetarget", this.gameObject, "easetype", "easeInOutSine"));
                } 
                else if(mToLeft == true && mToRight == false)
                {
                    mCharacter.animation.Play("run");
                    mBall.animation.Play("ballrun");
                    iTween.MoveTo(mModel3D, iTween.Hash("x", mStartPosX_Running, "y", mKeepOnPosCharacter_Y, "z", mKeepOnPosCharacter_Z, "time", mTimeRunning, "oncomplete", "TurnAnimRun", "oncompletetarget", this.gameObject, "easetype", "easeInOutSine"));
                } 
            }
            break;
        case AnimationChoices.ANIMATION_IDLE:
            {
                if(mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(false);
                    mCharacter.animation.Play("Idle2");
                    mFlagPlay = false;
                } 
            }
            break;

        case AnimationChoices.ANIMATION_JUNGGLING:
            {
                if (mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(true);
                    // Rotate is relative, so each juggling setup adds another -30 degrees of yaw
                    // to whatever rotation the model already has.
                    mModel3D.transform.Rotate(new Vector3(0, -30, 0));
                    mCharacter.animation.Play("Juggling");
                    mBall.animation.Play("balljuggle");
                    mFlagPlay = false;
                }
            }
            break;
        case AnimationChoices.ANIMATION_WIN:
            {
                if (mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(false);
                    mCharacter.animation.Play("Win");
                    iTween.RotateTo(mModel3D, new Vector3(0, 90, 0), 0.3f);
                    mFlagPlay = false;
                    mToRight = true;
                    mToLeft = false;
                }

                if (mToRight == true && mToLeft == false)
                {
                    // Win legs use the same y and z as running but reach x=-0.45 on the left, last
                    // 23 seconds and move linearly.
                    iTween.MoveTo(mModel3D, iTween.Hash("x", 0.25f, "y", 0.75f, "z", -0.10f, "time", 23f, "oncomplete", "TurnAnimWin", "oncompletetarget", this.gameObject, "easetype", "linear")); 
                }
                else if (mToLeft == true && mToRight == false)
                {
                    iTween.MoveTo(mModel3D, iTween.Hash("x", -0.45f, "y", 0.75f, "z", -0.10f, "time", 23f, "oncomplete", "TurnAnimWin", "oncompletetarget", this.gameObject, "easetype", "linear")); 
                }
            }
            break;
        case AnimationChoices.ANIMATION_LOSE:
            {
                if (mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(false);
                    // Snaps to a fixed local position and adds a relative 90-degree yaw.
                    mModel3D.transform.localPosition = new Vector3(4, 1, 0);
                    mModel3D.transform.Rotate(new Vector3(0, 90, 0));
                    mCharacter.animation.Play("Lose");
                    mFlagPlay = false;
                }
            }
            break;
        case AnimationChoices.ANIMATION_LEVELUP:
            {
                if (mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(false);
                    mModel3D.transform.localPosition = new Vector3(4, 1, 0);
                    // Rotating by zero leaves the current orientation as it is.
                    mModel3D.transform.Rotate(new Vector3(0, 0, 0));
                    mCharacter.animation.Play("LevelUp");
                    mFlagPlay = false;
                }
            }
            break;
        case AnimationChoices.ANIMATION_TAUNT:
            {
                if (mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(false);
                    mModel3D.transform.localPosition = new Vector3(4, 1, 0);
                    mModel3D.transform.Rotate(new Vector3(0, 0, 0));
                    mCharacter.animation.Play("Taunting");
                    mFlagPlay = false;
                }
            }
            break;
       case AnimationChoices.ANIMATION_INJURED:
            {
                if (mFlagPlay == true)
                {
                    mCharacter.gameObject.SetActive(true);
                    mBall.gameObject.SetActive(false);
                    mModel3D.transform.localPosition = new Vector3(4, 1, 0);
                    // Adds 140 degrees relative, then tweens to an absolute y of 220 or 140 over 4
                    // seconds, swinging back and forth as TurnQuaterInjured flips the flags.
                    mModel3D.transform.Rotate(new Vector3(0, 140, 0));
                    mCharacter.animation.Play("Injured");
                    mFlagPlay = false;
                    mToRight = true;
                    mToLeft = false;
                }

                if (mToRight == true && mToLeft == false)
                {
                    iTween.RotateTo(mModel3D, iTween.Hash("x", 0.0f, "y", 220.0f, "z", 0.0f, "time", 4f, "easetype", "linear", "oncomplete", "TurnQuaterInjured", "oncompletetarget", this.gameObject));
                }
                else if (mToLeft == true && mToRight == false)
                {
                    iTween.RotateTo(mModel3D, iTween.Hash("x", 0.0f, "y", 140.0f, "z", 0.0f, "time", 4f, "easetype", "linear", "oncomplete", "TurnQuaterInjured", "oncompletetarget", this.gameObject));   
                }
            }
            break;
        }
    }

    /// <summary>
    /// Moves the 3D character between the small header spot (scale 0.1) and the large view (scale
    /// 0.5). mCharacter3DOnTop keeps the move from being applied twice. Awake sets it to true, so
    /// the first call with true assumes the character already sits in the header.
    /// </summary>
    public void DisplayHeaderProfile(bool show)
    {
        mHeaderBackgroundTile.SetActiveRecursively(show);
        mHeaderCoinTexture.SetActiveRecursively(show);
        mHeaderCoin.SetActiveRecursively(show);
        mSmallBackGroundHeader.SetActiveRecursively(show);

        if (show == true && mCharacter3DOnTop == false)
        {
            mCharacter3D.transform.localPosition = new Vector3(-0.45f, 0.65f, -1f);
            mCharacter3D.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            mCharacter3DOnTop = true;
        }
        else if (show == false && mCharacter3DOnTop == true)
        {
            mCharacter3D.transform.localPosition = new Vector3(-0.24f, -0.91f, -1f);
            mCharacter3D.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            mCharacter3DOnTop = false;
        }
    }
	#endregion

    #region Awake & Start
    /// <summary>
    /// Keeps the app and its coroutines running while unfocused. mHideSidebarButton must be
    /// assigned, because it is used below without a null check.
    /// </summary>
    void Awake()
    {
        Application.runInBackground = true;
        id_AdmobAds = "YOUR_ADMOB_PUBLISHER_ID";

		mFingerIsDown = false;
        mIsLoading = true;
        mDisplaySidebar = false;
        mHeaderButtonLeftActive = false;
        mHeaderButtonRightActive = false;
        mIsPlayingJuggle = false;
        mIsEditingAvatar = false;
        mGameExpIsOn = false;
        mIsDoneEditingAvatar = false;
        
        mMoveDuration = 0.4f;
        mHideSidebarButton.SetActiveRecursively(false);
        mActiveScene = SceneName.SCENE_SCHEDULES;
        mReadyforUpdate = false;
        
        // Matches the header placement assumed by DisplayHeaderProfile.
        mCharacter3DOnTop = true;

        // -1 means no news or headline component exists yet.
        mNumOfNews = -1;
        mNumOfHeadlines = -1;
        
        mTimeToGainExp = 60f;
        mTimeToGainExpInGame = 5f;
        mTimeToGainExpInEditAvatar = 30f;
        
        mExpGained = 1;
        mExpGainedInGame = 1;
        mExpGainedInEditAvatar = 1;
        mCurrentTimeToGainExp = mTimeToGainExp;

        mLevelCharacter = 1; //default level
        mExpGainedToLevelUp = 100;
        
        mCurrentExpPoints = 0;
        mTotalExpFromServer = 0;
		
        // GetInt returns 0 for a missing key. The int goes through a string into the float, so a
        // stored 250 becomes 250f.
        float.TryParse(PlayerPrefs.GetInt("exp").ToString(), out mTotalExpFromServer);
        
        mProfile = gameObject.AddComponent("Profile") as SoccerData.Profile;
        // A stored userid of "0" is a guest: no remote profile init runs, and the guest defaults
        // are not rewritten either.
        if (PlayerPrefs.HasKey("userid"))
        {
            if (string.Compare(PlayerPrefs.GetString("userid"),"0") != 0)
            {
                string userid = PlayerPrefs.GetString("userid");
                mProfile.initOther(userid, ref mErrorMessage);
            }            
        }
        else
        {
            // First launch writes the guest defaults. Only this branch sets the equipped item IDs.
            PlayerPrefs.SetString("userid", "0");
            PlayerPrefs.SetString("username", "Guest");
            PlayerPrefs.SetInt("exp", 0);
            PlayerPrefs.SetInt("coin", 0);
            PlayerPrefs.SetInt("maxjuggle", 0);
            PlayerPrefs.SetInt("level", 1);

            mShirtEquipedID = "999902";
            mShortEquipedID = "999903";
            mSocksEquipedID = "999904";
            mShoesEquipedID = "999905";
        }
	    // Shows 0 for a new guest, because the key was just written.
	    SetCoinNumber(PlayerPrefs.GetInt("coin").ToString());
    }
    #endregion

    #region Start
    /// <summary>
    /// The inventory list is built only when LoadData returns true.
    /// </summary>
    void Start()
    {
        //set inventory list
        if(LoadData()==true)
				CreateInventoryList();
        mReInitInventory = false;
        //buat daftar achievement
        AchievementList.Add(new AchievementData("I'm Here!", "Create an account and login to Facebook",1));
        AchievementList.Add(new AchievementData("Play with me!", "Invite a Facebook friend",1));
        AchievementList.Add(new AchievementData("Here comes new challengers!", "Invite 5 Facebook friends",5));
        AchievementList.Add(new AchievementData("Sociable", "Invite 10 Facebook friends",10));
        AchievementList.Add(new AchievementData("First 10", "Junggling ball 10 times",10));
        AchievementList.Add(new AchievementData("Pretty good at this", "Junggling ball 50 times",50));
        AchievementList.Add(new AchievementData("Unstoppable", "Junggling ball 100 times",100));
        AchievementList.Add(new AchievementData("I did it", "Pik versus server and win",1));
        AchievementList.Add(new AchievementData("B2B", "Back to back win vs server",2));
        AchievementList.Add(new AchievementData("5 times, baby", "Defeat server 5 times in a row",5));
        AchievementList.Add(new AchievementData("Defeat Friend", "Defeat 5 friends in one match",5));
        AchievementList.Add(new AchievementData("Baby step", "Get to level 5",5));
        AchievementList.Add(new AchievementData("On top of the world", "Get to level 99",99));
        AchievementList.Add(new AchievementData("Show me the money", "Collect 20000 coins",20000));
        AchievementList.Add(new AchievementData("Collector", "Collect all costumes",353));
        AchievementList.Add(new AchievementData("Lucky guess", "Answer 1 quiz question",1));
        AchievementList.Add(new AchievementData("What's next", "Answer 1 set of quiz question",1));
        AchievementList.Add(new AchievementData("Give me more", "Answer 4 sets of quiz question",160));
        
        // Initialised with an empty key. Errors go into mErrorMessage, which is not cleared first.
        mTeams = gameObject.AddComponent("Teams") as SoccerData.Teams;
        mTeams.init(string.Empty, ref mErrorMessage);
        
        //Initiate Inventory Items-------------->
        mInventoryData = gameObject.AddComponent("Items") as SoccerData.Items;
        
        // Guests keep an Items component that has never been initialised.
        if (string.Compare(PlayerPrefs.GetString("userid"),"0") != 0)
        {
            mInventoryData.init(PlayerPrefs.GetString("userid"), ref mErrorMessage);
        }
        
        // Arms PlayAnimation's setup. The direction flags stay false until a case sets them.
        mFlagPlay = true;
        TurnArround = false;
        mToLeft = false;
        mToRight = false;

        // GameObject.Find returns null for a missing or inactive object. Only a log line follows,
        // and PlayAnimation would then throw on the null model.
        mCharacter = GameObject.Find("Boy_Model");
        if(mCharacter == null) { print (" mCharacter null ");}
		
        mBall = GameObject.Find("Ball_Model");
        if(mBall == null) { print (" mBall null ");}

        //Value Set for every news and headline
        mIndexNews = 0;
        mNewsUpdated = false;
        mHeadlineUpdated = false;

        Notification = true;
        alreadyNotif = true;
        // A failed parse leaves 0, and zero or negative values fall back to a 30-second heartbeat.
        float.TryParse(GetStringData(), out mUpdateFreqTime);
        if (mUpdateFreqTime <= 0 )
        {
            mUpdateFreqTime = 30f;
        }
        StartCoroutine(heartBeatUp(mUpdateFreqTime));

        _bannerOnRequest = false;
        LoadSettingData();	
		bannerShow = false;
    }
    #endregion

    #region updateFreq
    
    /// <summary>
    /// Only raises the mbProfileUpdate flag.
    /// </summary>
    public void doProfileUpdate()
    {
        print ("doProfileUpdate1");
        mbProfileUpdate = true;
    }
    
    /// <summary>
    /// Each beat logs, raises mReadyforUpdate, waits, then starts a new coroutine with the current
    /// mUpdateFreqTime. So SetFrequencyTime takes effect from the next wait: calling it with 10
    /// during a 30-second wait makes the following wait 10 seconds.
    /// </summary>
    IEnumerator heartBeatUp(float waitTime) 
    {
		doBeatPrint();
        mReadyforUpdate = true;
		yield return new WaitForSeconds(waitTime);
        StopCoroutine("heartBeatUp");
        StartCoroutine(heartBeatUp(mUpdateFreqTime));
	}
    
    void doBeatPrint()
    {
        print("Application Beat");
        print("Application data Refresh >>>" +mUpdateFreqTime);
    }
    #endregion
    
    #region notifMethod
    /// <summary>
    /// The ready flag is set right after getMyBet returns, so it marks that the request was made,
    /// not that data has arrived. Each call replaces the Bettings component of the last one.
    /// </summary>
    void procBetNotification()
    {
        print ("processing Bet Notification");
        openBetNotifDataReady = false;
        // Unity destroys the old component at the end of the frame, so the old and new Bettings
        // exist together until then.
        Destroy(mBetting);
        mBetting = gameObject.AddComponent("Bettings") as SoccerData.Bettings;
        // A guest's userid of "0" is passed as it is.
        mBetting.getMyBet(PlayerPrefs.GetString("userid"), ref mErrorMessage);
        openBetNotifDataReady = true;
    }
    #endregion
    
}
