/*
 * Runs the profile screen. Awake finds scene objects by name and fills the stat labels from
 * PlayerPrefs. Start adds a Profile component and asks it to load the signed-in user; Update then
 * polls it every frame and copies its results into the labels, into Main's coin count and into the
 * equipped item ids. Update also shows a marker while the juggling ball is high enough, and stores
 * the juggle count when the ball animation stops. Paired show and close methods put prefab panels
 * under the anchor, give Main the active scene and header, and turn juggling off until the panel
 * closes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using SoccerData;

/// <summary>
/// Needs Juggling_Stuff on the same GameObject and Main on the anchor object. Every panel method
/// goes through Main for the header, the sidebar and the active scene, and through Juggling_Stuff
/// to turn juggling on or off.
/// </summary>
public class Profile_Created : MonoBehaviour
{
    /// <summary>
    /// Set true by Start and by the InitialMoveComplete and InitializationComplete messages;
    /// nothing in this class sets it back to false.
    /// </summary>
    private bool mIsInitialized = false;

    private float mInitialUIMoveTime;
    private float mInitialUIRotateTime;
    private float mInitialUIScaleTime;

    private float mTimeToStartNextPieces;
    private float mTimeElapsed;

    private int mTotalPiecesToMove;
    private int mNumOfPiecesStarted;

    private Vector3 mPieceMoveDistance;
    private Vector3 mPieceRotation;
    private Vector3 mPieceScale;

    private bool freezeFlag = false;

    private GameObject mPanelAchievement;
    private GameObject mPanelBackpack;
    private GameObject mSceneCharacter;
    private GameObject mContent;
    private GameObject mScene;
    private GameObject mModel3D;
    private GameObject mPanelSendCoin;
    private GameObject mPanelRedeem;

    private UIButtonMessage closeFunc;

    private SoccerBallPositionAnimation currSoccerBallPosition;
    private SoccerKickAnimation currSoccerKickAnimation;
    private GameObject mBallPosition;
    /// <summary>
    /// Heights for the ball marker. These are only defaults: Start replaces both with offsets from
    /// the character's y position.
    /// </summary>
    private float mStartPositionBall = -0.1f;
    private float mEndPositionBall = 0.75f;

    /// <summary>
    /// Count for the current juggling run. When the ball animation stops, Update sends it to the
    /// server and keeps it as the best score if it is higher.
    /// </summary>
    public int mJugglingCount = 0;
    private GameObject mSoccerBallAnimation;
    private GameObject mProfileAnimation;
    private GameObject mBallAnimation;
    private bool mFlagBallAnimation = false;
    private SoccerBallIntroAnimation currSoccerBallIntroAnimation;
    private bool mFlagStartCharacterAnimation;
    private float mStartCharacterPosition;
    /// <summary>
    /// Cleared by Update once both the character and ball animations have stopped playing.
    /// </summary>
    private bool mFlagSaveJugglingExpAndCoin=false;
    private bool mFlagStartKickAnimation;
    private bool mFlagTutorialAnimation = false;
    private int mTutorialPosition;
    private bool mFlagStartAndStopTutorial = false;
	
    private Main mScriptMain;
    private Juggling_Stuff mJugglingStuff;
    private int coin;
    private int coins;
    private bool mActiveDigit;
    private UILabel labelWinRateValue;
    private UILabel labelCoinValue;
    private UILabel labelNameFB;
    private UILabel labelLevelValue;
    private UILabel labelMaxJuggleValue;
    private UILabel labelExperienceValue;
    private UISlider CurrentSliderValue;

    //  Cache variables
    public GameObject mAnchor;          //	Center of the menu screen
    /// <summary>
    /// True during a juggling run and also while the avatar editor is open. Update reads it
    /// together with the active scene to tell when a run has ended.
    /// </summary>
    public bool isJuggling;
    public GameObject mProfileMain;
    public GameObject mProfileEdit;
    public GameObject mRedeemButton;
    public GameObject mLoginFBButton;  //for temporary testing
    public UIButtonPlayAnimation mBack;

    public NumberAnimation TextAnim;

    public UILabel mFacebookText;
    private bool once = false;

    Profile mProfile = null;
    string mErrorMessage;

    /// <summary>
    /// Set by doUpdateProfile. The next Update runs one refresh and then clears it.
    /// </summary>
    bool _doUpdate = false;

    List<string> friendlist;

    bool _isfacebook = false;

    /// <summary>
    /// Sets a flag only. The refresh runs in the next Update, so several requests made in one frame
    /// lead to a single refresh.
    /// </summary>
    public void doUpdateProfile()
    {
        _doUpdate = true;
    }

    /// <summary>
    /// Ball positions as pairs of a short and a high variant for each side and direction, numbered
    /// from 1. setShortAnimToHighAnim maps each short member to its high partner.
    /// </summary>
    private enum SoccerBallPositionAnimation
    {
        leftFowardShort = 1,
        leftFowardHigh,
        rightFowardShort,
        rightFowardHigh,
        rightBackShort,
        rightBackHigh,
        leftBackShort,
        leftBackHigh,
    };

    /// <summary>
    /// The six real kicks come first. The last member's value is 6, the number of kicks, and Awake
    /// uses it as the starting value, which matches none of them.
    /// </summary>
    private enum SoccerKickAnimation
    {
        rightKnee,
        leftKnee,
        rightInstep,
        leftInstep,
        rightBackHeel,
        leftBackHeel,
        maxSoccerKickAnimation,

    };

    /// <summary>
    /// As with the kick enum, the last member's value is 4, the number of real intro directions.
    /// </summary>
    private enum SoccerBallIntroAnimation
    {
        right,
        left,
        rightBack,
        leftBack,
        maxSoccerBallIntroAnimation,
    };

    void InitialMoveComplete()
    {
        mIsInitialized = true;

    }
	
    /// <summary>
    /// Runs before Start. It sets the fields Start and Update depend on, including the character,
    /// ball and marker objects and all the stat labels.
    /// </summary>
    void Awake()
    {
        mInitialUIMoveTime = 0.75f;
        mInitialUIRotateTime = 0.75f;
        mInitialUIScaleTime = 0.75f;

        mTotalPiecesToMove = 4;
        mNumOfPiecesStarted = 0;
        mTimeToStartNextPieces = 0.1f;
        mTimeElapsed = mTimeToStartNextPieces;

        mPieceMoveDistance = new Vector3(-0.7f, 0f, 0f);

        mPieceRotation = new Vector3(0f, -35, 0f);
        mPieceScale = new Vector3(0.0006f, 0.0006f, 0f);

        // GameObject.Find returns only active objects, so each object named here must be active
        // when Awake runs; otherwise the field stays null.
        mSoccerBallAnimation = GameObject.Find("soccerball_joint");
        mJugglingStuff = GetComponent<Juggling_Stuff>();
        mProfileAnimation = GameObject.Find("Boy_Model");
        mBallAnimation = GameObject.Find("Ball_Model");

        mBallPosition = GameObject.Find("Panel_Soccer_Ball");

        mScene = GameObject.Find("Scene");
        mJugglingCount = 0;
        mFlagBallAnimation = true;
        mFlagSaveJugglingExpAndCoin = false;
        mFlagStartKickAnimation = true;
        mFlagTutorialAnimation = false;
        mFlagStartAndStopTutorial = false;
        currSoccerKickAnimation = SoccerKickAnimation.maxSoccerKickAnimation;

        mContent = GameObject.Find("StatsContent");

        if (mContent)
		{
			// Stays 0, so the experience label reads as, for example, "120 / 0" until loaded
			// profile data replaces it in Update.
			float yValues = 0.0f;
			
            // Only direct children of StatsContent are checked, by exact name. Children with other
            // names are ignored, and a label that is not found leaves its field null.
            foreach (Transform t in mContent.transform) {
                if (string.Compare(t.name, "LabelCoinValue") == 0) {
                    labelCoinValue = t.gameObject.GetComponent<UILabel>();
                    if (labelCoinValue) {
                        labelCoinValue.text = PlayerPrefs.GetInt("coin").ToString();
                    }
                } else if (string.Compare(t.name, "LabelExpValue") == 0) {
                    labelExperienceValue = t.gameObject.GetComponent<UILabel>();
                    if (labelExperienceValue) {
                        labelExperienceValue.text = PlayerPrefs.GetInt("exp").ToString() + " / " + yValues.ToString();
                    }
                } else if (string.Compare(t.name, "LabelLevelValue") == 0) {
                    labelLevelValue = t.gameObject.GetComponent<UILabel>();
                    if (labelLevelValue) {
                        labelLevelValue.text = PlayerPrefs.GetInt("level").ToString();
                    }
                } else if (string.Compare(t.name, "LabelMaxJugglingValue") == 0) {
                    labelMaxJuggleValue = t.gameObject.GetComponent<UILabel>();
                    if (labelMaxJuggleValue) {
                        labelMaxJuggleValue.text = PlayerPrefs.GetInt("maxjuggle").ToString();
                    }
                } else if (string.Compare(t.name, "LabelNickValue") == 0) {
                    labelNameFB = t.gameObject.GetComponent<UILabel>();
                    if (labelNameFB) {
                        labelNameFB.text = PlayerPrefs.GetString("username");
                    }
                } else if (string.Compare(t.name, "LabelWinPercValue") == 0) {
                    labelWinRateValue = t.gameObject.GetComponent<UILabel>();
                    if (labelWinRateValue) {
                        // A fixed value until Update writes the server's win percentage.
                        labelWinRateValue.text = "100 %";
                    }
                } else if (string.Compare(t.name, "Progress Bar") == 0) {
                    CurrentSliderValue = t.gameObject.GetComponent<UISlider>();
                    if (CurrentSliderValue) {
                        // The progress bar starts empty; Update fills it once the profile data
                        // arrives.
                        CurrentSliderValue.sliderValue = 0;
                    }
                }
			}
        }
        mSceneCharacter = GameObject.Find("Scene");
        // Model3D is the child that the close methods rotate and move back to (0, 1, 0).
        mModel3D = mSceneCharacter.transform.FindChild("Model3D").gameObject;

        if (mSceneCharacter == null)
        {
            print("!!!! mSceneCharacter null !!!!");
        }

        // An anchor set in the inspector is kept; otherwise the object named "Anchor" is used.
        // Main is then read from it.
        if (mAnchor == null)
        {
            mAnchor = GameObject.Find("Anchor");
        }

        mScriptMain = mAnchor.GetComponent<Main>();
        if (mScriptMain == null)
        {
            print("mScriptMain null");
        }

        mTutorialPosition = 0;

        print("mProfileAnimation.transform.position.y" + mProfileAnimation.transform.position.y);
    }

    // Use this for initialization
    void Start()
    {
        // Adds a new Profile component by its type name each time Start runs. This component makes
        // every server call in this class and is polled by Update.
        mProfile = (Profile)gameObject.AddComponent("Profile");

        // default : load own profile data
        if (PlayerPrefs.HasKey("userid") && string.Compare(PlayerPrefs.GetString("userid"), "0") != 0)
        {
            string userid = PlayerPrefs.GetString("userid");
            mProfile.initOther(userid, ref mErrorMessage);
        }

        once = true;
        if (once == true)
        {
            // The button text depends on the stored id: guests see the sign-up prompt and
            // signed-in users see the invite prompt.
            if (string.Compare(PlayerPrefs.GetString("userid"), "0") == 0)
            {
                mFacebookText.text = "Sign UP / Log in";
            }
            else
            {
                mFacebookText.text = "Invite Friends";
            }
            once = false;
        }


        mActiveDigit = true;

        mIsInitialized = true;

        isJuggling = false;

		//	Wait till all the pieces initialized complete before starting the animation
        if (!mIsInitialized) return;

        if (!mScriptMain.Notification)
        {
        }
		// Tells Main to hide its loading state once the profile screen is set up.
		mScriptMain.SetLoading(false);
		
        mFlagBallAnimation = true;
        // Marker heights come from the character's height. For example, with y = 0.5, the ball
        // start becomes 0.9, the ball end 0.7 and the character start 0.4.
        mStartPositionBall = mProfileAnimation.transform.position.y + 0.4f;
        mEndPositionBall = mProfileAnimation.transform.position.y + 0.2f;
        mStartCharacterPosition = mProfileAnimation.transform.position.y - 0.1f;
    }

    void InitializationComplete()
    {
        mIsInitialized = true;
    }

    void Update()
    {
        // Main raises the redeem request; clearing it right away makes sure the panel is created
        // only once per request.
        if (mScriptMain.getShowRedeemScene()) {
            showPanelRedeem();
            mScriptMain.setFalseShowRedeemScene();
        }

        if (_doUpdate)
        {
            // A signed-in user is reloaded from the server. A guest gets the labels reset from
            // PlayerPrefs, with experience shown as "0 / 0" and an empty bar.
            if ( string.Compare(PlayerPrefs.GetString("userid"), "0") != 0)
            {
                string userid = PlayerPrefs.GetString("userid");
                mProfile.initOther(userid, ref mErrorMessage);
            }
            else
            {
                labelNameFB.text = PlayerPrefs.GetString("username");
                labelCoinValue.text = PlayerPrefs.GetInt("coin").ToString();
                labelLevelValue.text = PlayerPrefs.GetInt("level").ToString();
                labelMaxJuggleValue.text = PlayerPrefs.GetInt("maxjuggle").ToString();
                CurrentSliderValue.sliderValue = 0;
                labelExperienceValue.text = "0" + " / " + "0";
            }

            _doUpdate = false;
        }

        // A guest's only request is the sign-in's registeruser (setUsernameFacebook): its reply is the
        // user id, kept by isComplete, and the profile of that user is loaded on the next frame, here
        // and in Main (with the user's items).
        if (string.Compare(PlayerPrefs.GetString("userid"), "0") == 0 && mProfile.isComplete())
        {
            doUpdateProfile();
            mScriptMain.doProfileUpdate();
        }

        // Runs on each frame in which Profile reports it is done, and copies the loaded data into
        // the labels and into Main.
        if (mProfile.isDone())
        {

            labelNameFB.text = PlayerPrefs.GetString("username");
            labelCoinValue.text = PlayerPrefs.GetInt("coin").ToString();
            labelLevelValue.text = PlayerPrefs.GetInt("level").ToString();

            // Progress is measured within the current level. For example, with stored exp 150,
            // last threshold 100 and next threshold 200, count is 50 and the span is 100, so the
            // bar is at 0.5 and the label reads "50 / 100".
            int count = PlayerPrefs.GetInt("exp") - mProfile.getLastExpNextLvl();
            int exp = mProfile.getCurrentExpNextLvl() - mProfile.getLastExpNextLvl();

            CurrentSliderValue.sliderValue = (float)count / exp;

            labelExperienceValue.text = count.ToString() + " / " + exp.ToString();

            // The level in PlayerPrefs is compared with the level Profile loaded; if they differ,
            // the LevelUp animation plays.
            int currentLevel = PlayerPrefs.GetInt("level");
            int setLevel = mProfile.getLevel();
            
            labelMaxJuggleValue.text = PlayerPrefs.GetInt("maxjuggle").ToString();

            // Profile returns "-" when there is no win rate. That value is shown as it is, while
            // any other value gets a percent sign.
            if (string.Compare(mProfile.getWinPercentage(), "-") == 0)
            {
                labelWinRateValue.text = "-";
            }
            else
            {
                labelWinRateValue.text = mProfile.getWinPercentage() + " %";
            }
            
            if (currentLevel != setLevel )
            {
                mProfileAnimation.animation.Play("LevelUp");
            }

            mScriptMain.SetCoinNumber(PlayerPrefs.GetInt("coin").ToString());

            //  register device
            if (string.Compare(mProfile.getDeviceReg(), "0") == 0)
                NativeGCM.Instance().RegisterDevice();

            // The server's equipped ids are copied into Main before ChangeCurrentAvatar, so the
            // avatar is rebuilt from these values.
            mScriptMain.mShirtEquipedID = mProfile.getShirt().ToString();
            mScriptMain.mShortEquipedID = mProfile.getShort().ToString();
            mScriptMain.mSocksEquipedID = mProfile.getSocks().ToString();
            mScriptMain.mShoesEquipedID = mProfile.getShoes().ToString();
            
            //  sync avatar from server
            mScriptMain.ChangeCurrentAvatar();

            mFacebookText.text = "Invite Friend";
        }

        // Clears the save flag only after both the character and ball animations have stopped.
        if (!mProfileAnimation.animation.isPlaying && !mBallAnimation.animation.isPlaying && mFlagSaveJugglingExpAndCoin)
        {
            mFlagSaveJugglingExpAndCoin = false;
        }

        // Reads the stored coin count again on every frame.
        coin = PlayerPrefs.GetInt("coin");

        //  show the ball marker while the ball is high enough
        if (mSoccerBallAnimation && mSoccerBallAnimation.transform.position.y >= mStartPositionBall - 0.2f
            && !mSoccerBallAnimation.transform.GetComponent<BallDirection>().getFlagDownDirection())
        {
            mBallPosition.SetActive(true);
            mBallPosition.GetComponent<UISprite>().color = new Color(3f, 3f, 3f, 255f);
        }
        else if (mSoccerBallAnimation.transform.position.y >= mEndPositionBall - 0.2f
            && mSoccerBallAnimation.transform.GetComponent<BallDirection>().getFlagDownDirection())
        {
            mBallPosition.SetActive(true);
            mBallPosition.GetComponent<UISprite>().color = new Color(3f, 3f, 3f, 255f);
        }
        else if (mBallPosition)
        {
            mBallPosition.SetActive(false);
        }

        //  juggling finished
        if (!mBallAnimation.animation.isPlaying && isJuggling && mScriptMain.mActiveScene != SceneName.SCENE_EDIT_AVATAR)
        {
            // The counter display is turned off and the run flags are cleared, so this branch runs
            // only once per run.
            TextAnim.SetActiveDigit(false);
            mActiveDigit = false;
            isJuggling = false;
            mScriptMain.SetIsOnce(true);

            // Guests skip the server store; their count is kept only in PlayerPrefs, through the
            // check below.
            if (string.Compare(PlayerPrefs.GetString("userid"), "0") != 0)
            {
                mProfile.storeMaxJuggle(PlayerPrefs.GetString("userid"), mJugglingCount, ref mErrorMessage);
            }

            // The best score only goes up. For example, a run of 12 against a stored 15 leaves 15
            // in place.
            if (mJugglingCount > PlayerPrefs.GetInt("maxjuggle"))
            {
                PlayerPrefs.SetInt("maxjuggle", mJugglingCount);
                labelMaxJuggleValue.text = PlayerPrefs.GetInt("maxjuggle").ToString();
            }

            mProfileAnimation.animation.Play("Invite_Play");
        }
    }

    /// <summary>
    /// Turns a short ball position into its high variant on the same side and in the same
    /// direction. High positions are left unchanged.
    /// </summary>
    private void setShortAnimToHighAnim()
    {
        if (currSoccerBallPosition == SoccerBallPositionAnimation.leftBackShort)
        {
            currSoccerBallPosition = SoccerBallPositionAnimation.leftBackHigh;
        }
        else if (currSoccerBallPosition == SoccerBallPositionAnimation.leftFowardShort)
        {
            currSoccerBallPosition = SoccerBallPositionAnimation.leftFowardHigh;
        }
        else if (currSoccerBallPosition == SoccerBallPositionAnimation.rightBackShort)
        {
            currSoccerBallPosition = SoccerBallPositionAnimation.rightBackHigh;
        }
        else if (currSoccerBallPosition == SoccerBallPositionAnimation.rightFowardShort)
        {
            currSoccerBallPosition = SoccerBallPositionAnimation.rightFowardHigh;
        }
    }
		
	/// <summary>
	/// Called by iTween when the scene move in showInventory finishes. It puts the backpack panel
	/// under the anchor at local z = -20 and switches Main into edit-avatar mode.
	/// </summary>
	void MoveCharacterUpCallback()
	{
        mPanelBackpack = (GameObject)Instantiate(Resources.Load("Profile/PanelBackpack"), transform.position, transform.rotation);
        mPanelBackpack.transform.name = "PanelBackpack";
        mPanelBackpack.transform.parent = mAnchor.transform;
        mPanelBackpack.transform.localPosition = new Vector3(0, 0, -20f);
        mPanelBackpack.transform.localScale = new Vector3(1, 1, 1);

        // profileEdit is the Facebook Profile Background
        mProfileEdit.SetActive(true);

        mScriptMain.SetEditAvatar(true);
        mScriptMain.SetIsOnce(true);
        mScriptMain.SetHeaderText("Edit Avatar");
        mScriptMain.showSidebarButton(false);
	}

    /// <summary>
    /// Opens the avatar editor. It moves the scene, hides the ball and the stats, and sets the
    /// active scene, which stops Update from treating this state as the end of a juggling run.
    /// </summary>
    private void showInventory()
    {
        mScriptMain.SpinModel.enabled = true;
        isJuggling = true;

        // The move takes 0.35 s. iTween then sends MoveCharacterUpCallback to this object, so the
        // backpack panel appears only after the move finishes.
        iTween.MoveTo(mScene, iTween.Hash("x", -0.24f, "y", -0.28f, "z", -1f, "time", 0.35f, "oncomplete", "MoveCharacterUpCallback", "oncompletetarget", gameObject));
        mProfileMain.SetActive(false);

        mBallAnimation.SetActive(false);
        mProfileAnimation.animation.Play("Idle2");
        mContent.SetActive(false);

        mScriptMain.mActiveScene = SceneName.SCENE_EDIT_AVATAR;

        GameObject Notification = GameObject.Find("PopUp_Notification");
        if (Notification != null)
        {
            DestroyObject(Notification);
        }
    }

    /// <summary>
    /// Undoes showInventory: it restores the model, the scene position, the header and the sidebar,
    /// destroys the backpack panel, and sends the equipped ids held by Main to the server.
    /// </summary>
    public void CloseInventory()
    {
        mScriptMain.SpinModel.enabled = false;

        iTween.RotateTo(mModel3D, new Vector3(0f, 0f, 0f), 0.1f);
        // Goes back to (-0.24, -0.91, -1), the same scene position that the other close methods
        // set directly.
        iTween.MoveTo(mScene, new Vector3(-0.24f, -0.91f, -1f), 0.5f);

        mScriptMain.SetEditAvatar(false);
        mScriptMain.SetIsOnce(true);
        mScriptMain.mActiveScene = SceneName.SCENE_PROFILE;
        mScriptMain.SetHeaderText("Profile");
        mScriptMain.showSidebarButton(true);
        mProfileMain.SetActive(true);
        mProfileEdit.SetActive(false);

        mProfileAnimation.animation.Play("Invite_Play");

        mBallAnimation.SetActive(true);
        mScriptMain.ChangeCurrentAvatar();

        mContent.SetActive(true);
        Destroy(mPanelBackpack);
        isJuggling = false;

        // save in server
        mScriptMain.mInventoryData.setAvatar(PlayerPrefs.GetString("userid"), 
                                             mScriptMain.mShirtEquipedID,
                                             mScriptMain.mShortEquipedID,
                                             mScriptMain.mSocksEquipedID,
                                             mScriptMain.mShoesEquipedID,
                                             ref mErrorMessage);
    }

    /// <summary>
    /// Opens the send-coin panel under the anchor and switches the header and scene. Juggling stays
    /// off until CloseSendCoin runs.
    /// </summary>
    private void ShowSendCoin()
    {
        mPanelSendCoin = (GameObject)Instantiate(Resources.Load("Profile/Send_Coin"), transform.position, transform.rotation);
        mPanelSendCoin.transform.name = "PanelSendCoin";
        mPanelSendCoin.transform.parent = mAnchor.transform;
        mPanelSendCoin.transform.localPosition = new Vector3(0, 0, 0f);
        mPanelSendCoin.transform.localScale = new Vector3(1, 1, 1);
        mScriptMain.showSidebarButton(false);
        mProfileMain.SetActive(false);
        mScriptMain.SetHeaderText("Send Coin To Friend");
        mScriptMain.DisplayHeaderProfile(true);

        mScriptMain.mActiveScene = SceneName.SCENE_SEND_COIN;

        GameObject Notification = GameObject.Find("PopUp_Notification");
        if (Notification != null)
        {
            DestroyObject(Notification);
        }

        mJugglingStuff.mOkToJuggle = false;
    }

    /// <summary>
    /// Stops any iTween on the model, then resets the model, the ball and the scene to their
    /// profile positions. It destroys the send-coin panel and turns juggling back on.
    /// </summary>
    public void CloseSendCoin()
    {
        iTween.Stop(mModel3D);
        mProfileAnimation.animation.Play("Invite_Play");
        mBallAnimation.animation.Stop();

        mBallAnimation.SetActive(true);
        mProfileAnimation.SetActive(true);
        iTween.RotateTo(mModel3D, new Vector3(0f, 0f, 0f), 0.1f);
        mModel3D.transform.localPosition = new Vector3(0f, 1f, 0f);
        Destroy(mPanelSendCoin);
        mScriptMain.DisplayHeaderProfile(false);
        mSceneCharacter.transform.localPosition = new Vector3(-0.24f, -0.91f, -1f);
        mProfileMain.SetActive(true);

        mScriptMain.mActiveScene = SceneName.SCENE_PROFILE;
        mScriptMain.SetHeaderText("Profile");
        mScriptMain.showSidebarButton(true);

        mJugglingStuff.mOkToJuggle = true;
    }

    /// <summary>
    /// Called from Update when Main asks for it. It opens the redeem panel, routes its close button
    /// here, and clears Main's notification state and icon.
    /// </summary>
    private void showPanelRedeem()
    {
        mPanelRedeem = (GameObject)Instantiate(Resources.Load("Profile/Panel_Redeem"), transform.position, transform.rotation);
        mPanelRedeem.transform.name = "PanelRedeem";
        mPanelRedeem.transform.parent = mAnchor.transform;
        mPanelRedeem.transform.localPosition = new Vector3(0, 0, 0f);
        mPanelRedeem.transform.localScale = new Vector3(1, 1, 1);

        mScriptMain.mFlagPlay = true;

        UIButtonMessage closeRedeemButton = mPanelRedeem.transform.FindChild("Button").GetComponent<UIButtonMessage>();
        if (closeRedeemButton == null)
            print(" !!!!!!!!!!! closeRedeemButton null !!!!!!!!!!! ");

        // UIButtonMessage sends the named message to this object, so clicking the button runs
        // PreviousPage here.
        closeRedeemButton.target = gameObject;
        closeRedeemButton.functionName = "PreviousPage";


        mScriptMain.mActiveScene = SceneName.SCENE_REDEEM_COIN;
        mScriptMain.SetHeaderText("Redeem Coin");
        mScriptMain.showSidebarButton(false);
        mProfileMain.SetActive(false);
        mScriptMain.DisplayHeaderProfile(true);

        mScriptMain.Notification = false;
        mScriptMain.alreadyNotif = true;
        mScriptMain.mNotificationIcon.SetActive(false);

        GameObject Notification = GameObject.Find("PopUp_Notification");
        if (Notification != null)
        {
            DestroyObject(Notification);
        }

        mJugglingStuff.mOkToJuggle = false;
    }

    /// <summary>
    /// Resets the model and scene the same way CloseSendCoin does, destroys the redeem panel and
    /// turns juggling back on.
    /// </summary>
    public void closePanelRedeem() {
        iTween.Stop(mModel3D);
        mProfileAnimation.animation.Play("Invite_Play");
        mBallAnimation.animation.Stop();

        mBallAnimation.SetActive(true);
        mProfileAnimation.SetActive(true);
        iTween.RotateTo(mModel3D, new Vector3(0f, 0f, 0f), 0.1f);
        mModel3D.transform.localPosition = new Vector3(0f, 1f, 0f);
        Destroy(mPanelRedeem);
        mScriptMain.DisplayHeaderProfile(false);
        mSceneCharacter.transform.localPosition = new Vector3(-0.24f, -0.91f, -1f);
        mProfileMain.SetActive(true);

        mScriptMain.mActiveScene = SceneName.SCENE_PROFILE;
        mScriptMain.SetHeaderText("Profile");
        mScriptMain.showSidebarButton(true);

        mJugglingStuff.mOkToJuggle = true;
    }

    /// <summary>
    /// Guests get a login popup instead of the panel; HideProfile, given as the popup callback,
    /// shows the hidden profile objects again.
    /// </summary>
    private void showAchievements()
    {
        GameObject Notification = GameObject.Find("PopUp_Notification");
        if (string.Compare(PlayerPrefs.GetString("userid"), "0") == 0)
        {
            if (mScriptMain != null)
            {
                if (Notification != null)
                {
                    DestroyObject(Notification);
                }
                mProfileMain.SetActive(false);
                mProfileAnimation.SetActive(false);
                mBallAnimation.SetActive(false);
                mScriptMain.PopUp("You have to login to your Facebook account firsts to use this feature.", gameObject, "HideProfile");
            }
            return;
        }

        mPanelAchievement = (GameObject)Instantiate(Resources.Load("Profile/Panel_Achievements"), transform.position, transform.rotation);
        mPanelAchievement.transform.name = "Panel_Achievements";
        mPanelAchievement.transform.parent = mAnchor.transform;
        mPanelAchievement.transform.localPosition = new Vector3(0, 0, 0f);
        mPanelAchievement.transform.localScale = new Vector3(1, 1, 1);

        // From here on, the steps follow showPanelRedeem, using the achievements prefab and its
        // ButtonClose child.
        mScriptMain.mFlagPlay = true;

        UIButtonMessage closeAchievementButton = mPanelAchievement.transform.FindChild("ButtonClose").GetComponent<UIButtonMessage>();
        if (closeAchievementButton == null)
            print(" !!!!!!!!!!! closeAchievementButton null !!!!!!!!!!! ");

        closeAchievementButton.target = gameObject;
        closeAchievementButton.functionName = "PreviousPage";


        mScriptMain.mActiveScene = SceneName.SCENE_ACHIEVEMENT;
        mScriptMain.SetHeaderText("Achievement");
        mScriptMain.showSidebarButton(false);
        mProfileMain.SetActive(false);
        mScriptMain.DisplayHeaderProfile(true);

        if (Notification != null)
        {
            DestroyObject(Notification);
        }

        mJugglingStuff.mOkToJuggle = false;
    }

    /// <summary>
    /// Resets the model and scene the same way as the other close methods, destroys the
    /// achievements panel and turns juggling back on.
    /// </summary>
    public void closeAchievements()
    {
        iTween.Stop(mModel3D);
        mProfileAnimation.animation.Play("Invite_Play");
        mBallAnimation.animation.Stop();

        mBallAnimation.SetActive(true);
        mProfileAnimation.SetActive(true);
        iTween.RotateTo(mModel3D, new Vector3(0f, 0f, 0f), 0.1f);
        mModel3D.transform.localPosition = new Vector3(0f, 1f, 0f);
        mSceneCharacter.transform.localPosition = new Vector3(-0.24f, -0.91f, -1f);
        Destroy(mPanelAchievement);
        mScriptMain.DisplayHeaderProfile(false);
        mProfileMain.SetActive(true);

        mScriptMain.mActiveScene = SceneName.SCENE_PROFILE;
        mScriptMain.SetHeaderText("Profile");
        mScriptMain.showSidebarButton(true);

        mJugglingStuff.mOkToJuggle = true;
    }

    /// <summary>
    /// Leaves the profile for the history scene through Main and removes any notification popup
    /// still open.
    /// </summary>
    private void SwitchToHistory()
    {
        mScriptMain.SwitchScene(SceneName.SCENE_HISTORY);
        GameObject Notification = GameObject.Find("PopUp_Notification");
        if (Notification != null)
        {
            DestroyObject(Notification);
        }
    }

    /// <summary>
    /// Undoes the hiding that showAchievements does for guests, and restarts the character's
    /// Invite_Play animation.
    /// </summary>
    private void HideProfile()
    {
        mProfileMain.SetActive(true);

        mProfileAnimation.SetActive(true);
        mBallAnimation.SetActive(true);
        mProfileAnimation.animation.Play("Invite_Play");
    }

    /// <summary>
    /// Each press turns the character by 20 degrees and the ball by 5 degrees over 0.2 s;
    /// RotateRight uses the same amounts in the other direction.
    /// </summary>
    private void RotateLeft()
    {
        iTween.RotateAdd(mProfileAnimation, new Vector3(0f, 20f, 0f), 0.2f);
        iTween.RotateAdd(mBallAnimation, new Vector3(0f, 5f, 0f), 0.2f);
    }

    private void RotateRight()
    {
        iTween.RotateAdd(mProfileAnimation, new Vector3(0f, -20f, 0f), 0.2f);
        iTween.RotateAdd(mBallAnimation, new Vector3(0f, -5f, 0f), 0.2f);
    }

    /// <summary>
    /// Guests are sent to login and a profile refresh is flagged. Signed-in users get the friend
    /// picker, whose choice is expected to come back through inviteSelectedFriend.
    /// </summary>
    private void LoginFB()
    {
        if (string.Compare(PlayerPrefs.GetString("userid"), "0") == 0)
        {
            FacebookSNS.Instance().Login();
            
            doUpdateProfile();
        }
        else
        {
            FacebookSNS.Instance().ShowFriendPicker(true, 0, FacebookFriendFilter.EveryoneFilter);
        }
        GameObject Notification = GameObject.Find("PopUp_Notification");
        if (Notification != null)
        {
            DestroyObject(Notification);
        }
    }

    /// <summary>
    /// The number of selected friends is stored on the server first, then the invites are sent with
    /// a fixed title and message.
    /// </summary>
    public void inviteSelectedFriend( List<string> selectedfriend )
    {
        mProfile.stroreInvitationNum(PlayerPrefs.GetString("userid"), selectedfriend.Count.ToString(), ref mErrorMessage);
        
        FacebookSNS.Instance().InviteFriends(selectedfriend, "Lets Play SpeedScore", "Download and Install SpeedScore for free", false);
    }

    /// <summary>
    /// Message target for the close buttons of the redeem and achievement panels; it hands control
    /// to Main's sidebar.
    /// </summary>
    private void PreviousPage()
    {
        mScriptMain.DisplaySidebar();
    }

    /// <summary>
    /// Lets other scripts set the progress bar directly; the value is used as given.
    /// </summary>
    public void setCurrentSliderValue(float vals)
    {
        CurrentSliderValue.sliderValue = vals ;
    }

    public void setlabelExperienceValue(string vals)
    {
        labelExperienceValue.text = vals;
    }

    public void setLabelLevelValue(string vals)
    {
        labelLevelValue.text = vals;
    }

    /// <summary>
    /// After the name label is set, the registration reply completes Profile, and Update picks that
    /// up through isComplete.
    /// </summary>
    public void setUsernameFacebook(string name)
    {
        labelNameFB.text = name;
        // The plug-in hands over the name alone, so it also stands for the Facebook id.
        mProfile.register(name, name, "", ref mErrorMessage);
    }

    /// <summary>
    /// Writes the given text straight into the best-juggle label without changing PlayerPrefs.
    /// </summary>
    public void setJugglingDisplay ( string jugNum)
    {
        labelMaxJuggleValue.text = jugNum;
    }
}
