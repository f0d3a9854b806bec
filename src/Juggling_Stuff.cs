/*
 * Runs a ball-juggling minigame by pairing kick clips on the boy model with ball-flight clips on
 * the ball model, driven by finger swipes. An up swipe starts a run. During the run, a left or
 * down swipe made while the tracked ball joint is high enough queues a kick. Update plays that
 * kick when the falling ball passes a low window. Once the ball drops below a height tied to the
 * boy, Update starts a random next ball clip and records where it lands, and that landing position
 * decides which swipe direction can queue the next kick. The tutorial, while enabled, instead runs
 * a fixed three-kick chain that freezes the ball and shows a prompt until the matching swipe
 * arrives, then turns itself off in the saved settings.
 */
using UnityEngine;

public class Juggling_Stuff : MonoBehaviour {
	private enum SoccerBallAnimation {
		SBA_intro_front_right_to_front_right,
		SBA_intro_front_right_to_front_left,
		SBA_intro_front_right_to_back_left,
		SBA_intro_front_right_to_back_right,
		SBA_intro_front_left_to_front_right,
		SBA_intro_front_left_to_front_left,
		SBA_intro_front_left_to_back_right,
		SBA_intro_front_left_to_back_left,
		SBA_intro_back_right_to_front_right,
		SBA_intro_back_right_to_front_left,
		SBA_intro_back_right_to_back_right,
		SBA_intro_back_right_to_back_left,
		SBA_intro_back_left_to_front_right,
		SBA_intro_back_left_to_front_left,
		SBA_intro_back_left_to_back_right,
		SBA_intro_back_left_to_back_left,
		SBA_front_right_to_front_right,
		SBA_front_right_to_front_left,
		SBA_max
	};

	/// <summary>
	/// Where the current ball clip lands. setStartJugglingBallAnimation sets it and the swipe
	/// handler reads it: down swipes answer the right-side values and left swipes answer the
	/// left-side values. SBPA_max is the count used as the exclusive bound of the random pick.
	/// </summary>
	private enum SoccerBallPositionAnimation{
		SBPA_left_Front_High,
		SBPA_right_Front_High,
		SBPA_right_Back_High,
		SBPA_left_Back_High,
		SBPA_max
	};

	/// <summary>
	/// The kick queued by a swipe. When the kick fires, Update maps it to a boy clip; when the ball
	/// falls away, Update maps it to a ball clip prefix.
	/// </summary>
	private enum SoccerKickAnimation{
		SKA_front_rightKnee,
		SKA_front_leftInStep,
		SKA_back_rightBackHeel,
		SKA_front_leftKnee,
		SKA_front_rightInStep,
		SKA_back_leftBackHeel,
		SKA_max
	};

	private GameObject mBoyModel;
	private GameObject mBallModel;
	private GameObject mSoccerBallPosition;
	private GameObject mIndicator;
	/// <summary>
	/// Swipe window bounds, set in Start from the boy's height. A rising ball must be at or above
	/// the start value; a falling ball must be at or above the end value.
	/// </summary>
	private float mTressholdStart;
	private float mTressholdEnd;
	private int mIsOkToPlaykickAnimation;
	private bool mIsTutorialOn;
	/// <summary>
	/// Set by a qualifying swipe and cleared by Update once the kick clip starts. While it is set,
	/// no further kick can be queued.
	/// </summary>
	private bool mFlagStartKick;
	/// <summary>
	/// Set when the kick clip starts and cleared once Update has chosen the next ball clip. The two
	/// flags therefore hand control from kick to ball in that order.
	/// </summary>
	private bool mFlagStartBall;
	/// <summary>
	/// Lets the tutorial freeze in Update happen only once per tutorial ball clip. It is set
	/// whenever one of those clips starts.
	/// </summary>
	private bool mIsOnce;
	private float mAnimationSpeed;
	private float mStartAnimationAt;
	/// <summary>
	/// Absolute y window, set in Start, in which a falling ball triggers the queued kick: from -0.4
	/// up to -0.2, both inclusive.
	/// </summary>
	private float mEndPositionBall;
	private float mStartPositionBall;
	private float mStartCharacterPos;
	/// <summary>
	/// Absolute y that a rising ball must reach before a tutorial clip is frozen.
	/// </summary>
	private float mTutorialSt;
	/// <summary>
	/// Starts at left front, so the first non-tutorial up swipe uses the left foot.
	/// </summary>
	private SoccerBallPositionAnimation currPlaySoccerBallAnimation;
	private SoccerKickAnimation currPlaySoccerKickAnimation;
	private Main mScriptMain;
	private Profile_Created mScriptProfile;
	private UILabel mLabelMaxJuggleVal;
	public bool isJuggling = false;
	/// <summary>
	/// All three swipe branches require this to be true; while it is false, every swipe is ignored.
	/// </summary>
	public bool mOkToJuggle;
	
	void Awake(){
		mLabelMaxJuggleVal = GameObject.Find("LabelMaxJugglingValue").GetComponent<UILabel>();
		mScriptProfile = gameObject.GetComponent<Profile_Created>();
		mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
		mSoccerBallPosition = GameObject.Find("soccerball_joint");
		mBoyModel = GameObject.Find("Boy_Model");
		mBallModel = GameObject.Find("Ball_Model");
		mIndicator = GameObject.Find("Panel_Soccer_Ball");
		// Read once here. Update only writes it back, after the tutorial's last kick.
		mIsTutorialOn = mScriptMain.DataSetting.GetJugglingTutorial();
		mIsOnce = false;
		mOkToJuggle = true;
		mTutorialSt = 0.38f;
		currPlaySoccerBallAnimation = SoccerBallPositionAnimation.SBPA_left_Front_High;
	}

	// Use this for initialization
	void Start () {
		mScriptMain.PopUpProf("Swipe Up To play Juggle",0,0.31f,0,-130);
		// These ball heights are absolute, while the thresholds below follow the boy's height at
		// Start. For example, with the boy at y 0, a swipe counts once a rising ball reaches 0.2
		// or while a falling ball is still at or above 0. The kick then plays when the ball falls
		// to between -0.2 and -0.4.
		mStartPositionBall = -0.2f;
		mEndPositionBall = -0.4f;
		mFlagStartKick = false;
		mFlagStartBall = false;
		mStartCharacterPos = mBoyModel.transform.position.y;
		mAnimationSpeed = 0.75f;
		mTressholdStart = mBoyModel.transform.position.y + 0.2f;
		mTressholdEnd = mBoyModel.transform.position.y;
		// Every kick clip and every ball clip gets the same speed so the kicks stay in step with
		// the ball. The tutorial freeze sets a ball clip's speed to 0 and the swipe handler
		// restores it with a literal 0.75, so that literal must match this value.
		mBoyModel.animation["Right Foot"].speed = mAnimationSpeed;
		mBoyModel.animation["Left Foot"].speed = mAnimationSpeed;
		mBoyModel.animation["Right Knee"].speed = mAnimationSpeed;
		mBoyModel.animation["Left Knee"].speed = mAnimationSpeed;
		mBoyModel.animation["Right Back Heel"].speed = mAnimationSpeed;
		mBoyModel.animation["Left Back Heel"].speed = mAnimationSpeed;
		mBoyModel.animation["Right Heel"].speed = mAnimationSpeed;
		mBoyModel.animation["Left Heel"].speed = mAnimationSpeed;
		mBoyModel.animation["Right Instep"].speed = mAnimationSpeed;
		mBoyModel.animation["Left Instep"].speed = mAnimationSpeed;
		
		mBallModel.animation["Right_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["Right_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["Right_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["Right_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["Left_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["Left_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["Left_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["Left_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["RightKnee_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightKnee_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightKnee_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightKnee_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["LeftKnee_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftKnee_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftKnee_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftKnee_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["RightHeel_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightHeel_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightHeel_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightHeel_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["LeftHeel_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftHeel_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftHeel_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftHeel_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["LeftBackHeel_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftBackHeel_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftBackHeel_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftBackHeel_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["RightBackHeel_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightBackHeel_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightBackHeel_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightBackHeel_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["RightInstep_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightInstep_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightInstep_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["RightInstep_To_LeftBack_Juggling"].speed = mAnimationSpeed;
		
		mBallModel.animation["LeftInstep_To_Right_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftInstep_To_Left_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftInstep_To_RightBack_Juggling"].speed = mAnimationSpeed;
		mBallModel.animation["LeftInstep_To_LeftBack_Juggling"].speed = mAnimationSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		// Tutorial pause: once a rising ball reaches mTutorialSt, the tutorial ball clip that is
		// playing is frozen in mid-air and a direction prompt is shown. It stays frozen until the
		// matching swipe restores its speed.
		if(mIsTutorialOn && !mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection()){
			if(mSoccerBallPosition.transform.position.y >= mTutorialSt){
				if(mBallModel.animation.IsPlaying("Left_To_Left_Juggling") && mIsOnce){
					mBallModel.animation["Left_To_Left_Juggling"].speed = 0;
					mScriptMain.PopUpProf("Swipe to this direction",0.31f,0,-80,-130);
				}
				else if(mBallModel.animation.IsPlaying("LeftKnee_To_Right_Juggling") && mIsOnce){
					mBallModel.animation["LeftKnee_To_Right_Juggling"].speed = 0;
					mScriptMain.PopUpProf("Swipe to this direction",-0.31f,0,80,-130);
				}
				else if(mBallModel.animation.IsPlaying("RightKnee_To_RightBack_Juggling") && mIsOnce){
					mBallModel.animation["RightKnee_To_RightBack_Juggling"].speed = 0;
					mScriptMain.PopUpProf("Swipe to this direction",-0.31f,0,80,-130);
				}
				// Cleared whichever clip was playing, so the freeze happens only in the first
				// frame above that height after a tutorial clip starts. A swipe that resumes the
				// clip is therefore not undone by the next frame.
				mIsOnce = false;
			}

		}
		
		
		
		
		//play Kick
		if(mIsTutorialOn && mFlagStartKick){
			// Tutorial kick: the boy clip is chosen from the ball clip now playing, not from
			// currPlaySoccerKickAnimation. Clearing mFlagStartKick here stops the general block
			// below from also firing in the same frame.
			if(mSoccerBallPosition.transform.position.y >= mEndPositionBall){
				if(mSoccerBallPosition.transform.position.y <= mStartPositionBall && mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection()){
					mBoyModel.animation.Stop();
					if(mBallModel.animation.IsPlaying("Left_To_Left_Juggling")){
						mBoyModel.animation.Play("Left Knee");
					}
					else if(mBallModel.animation.IsPlaying("LeftKnee_To_Right_Juggling")){
						mBoyModel.animation.Play("Right Knee");
					}
					else if(mBallModel.animation.IsPlaying("RightKnee_To_RightBack_Juggling")){
						mBoyModel.animation.Play("Right Back Heel");
					}
					mFlagStartKick = false;
					mFlagStartBall = true;
				}
			}
		}
		
		// Fires the queued kick once the ball is falling inside the window set in Start. It then
		// hands over to the ball-launch step below by swapping the two flags.
		if(mFlagStartKick){
			if(mSoccerBallPosition.transform.position.y >= mEndPositionBall){
				if(mSoccerBallPosition.transform.position.y <= mStartPositionBall && mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection()){
					mBoyModel.animation.Stop();
					switch(currPlaySoccerKickAnimation){
					case SoccerKickAnimation.SKA_back_leftBackHeel:
						mBoyModel.animation.Play("Left Back Heel");
						break;
					case SoccerKickAnimation.SKA_back_rightBackHeel:
						mBoyModel.animation.Play("Right Back Heel");
						break;
					case SoccerKickAnimation.SKA_front_leftKnee:
						mBoyModel.animation.Play("Left Knee");
						break;
					case SoccerKickAnimation.SKA_front_rightKnee:
						mBoyModel.animation.Play("Right Knee");
						break;
					case SoccerKickAnimation.SKA_front_leftInStep:
						mBoyModel.animation.Play("Left Instep");
						break;
					case SoccerKickAnimation.SKA_front_rightInStep:
						mBoyModel.animation.Play("Right Instep");
						break;
					}
					mFlagStartKick = false;
					mFlagStartBall = true;
				}
			}
		}
		
		
		// This overwrites any value set by the swipe handler each frame. While either foot's
		// instep or back-heel clip plays the offset is 0.15 or 0.30, else 0.10. For example, with
		// the boy at 0 and no kick clip playing the next ball clip starts below -0.10.
		mStartAnimationAt = mStartCharacterPos - 0.10f;
		if(mBoyModel.animation.IsPlaying("Left Instep") || mBoyModel.animation.IsPlaying("Right Instep")){
			mStartAnimationAt = mStartCharacterPos - 0.15f;
		}
		else if(mBoyModel.animation.IsPlaying("Left Back Heel") || mBoyModel.animation.IsPlaying("Right Back Heel")){
			mStartAnimationAt = mStartCharacterPos - 0.30f;
		}
		
		
		if(mIsTutorialOn){
			// Tutorial chain: Left_To_Left leads to LeftKnee_To_Right, then to
			// RightKnee_To_RightBack, then to a random clip from the right back heel. After that
			// last step the tutorial is switched off and saved. Each earlier step sets mIsOnce so
			// the next clip is frozen once as well.
			if(mSoccerBallPosition.transform.position.y < mStartAnimationAt && mFlagStartBall){
				if(mScriptProfile.TextAnim){
					mScriptProfile.TextAnim.AnimateNumberUp(mScriptProfile.mJugglingCount,2);
				}
				// The best count is kept in PlayerPrefs under maxjuggle. GetInt returns 0 when the
				// key is absent, so the first positive count is stored.
				if(mScriptProfile.mJugglingCount > PlayerPrefs.GetInt("maxjuggle")){
					PlayerPrefs.SetInt("maxjuggle",mScriptProfile.mJugglingCount);
					mLabelMaxJuggleVal.text = PlayerPrefs.GetInt("maxjuggle").ToString();
				}
				if(mBallModel.animation.IsPlaying("Left_To_Left_Juggling")){
					mBallModel.animation.Stop();
					mBallModel.animation.Play("LeftKnee_To_Right_Juggling");
					mIsOnce = true;
				}
				else if(mBallModel.animation.IsPlaying("LeftKnee_To_Right_Juggling")){
					mBallModel.animation.Stop();
					mBallModel.animation.Play("RightKnee_To_RightBack_Juggling");
					mIsOnce = true;
				}
				else if(mBallModel.animation.IsPlaying("RightKnee_To_RightBack_Juggling")){
					mBallModel.animation.Stop();
					currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_back_rightBackHeel;
					setStartJugglingBallAnimation("RightBackHeel");
					mIsTutorialOn = false;
					mScriptMain.DataSetting.SetJugglingTutorial(mIsTutorialOn);
				}
				mFlagStartBall = false;
			}
		}
		else{
			// Normal play: when the ball falls below mStartAnimationAt after a kick, the count
			// display is animated, the best score may be saved, and a random next ball clip starts
			// from the queued kick's body part. For example, with the boy at y 0 and a knee kick,
			// the kick fires at y -0.2 or lower. That is already below -0.10, so the next ball
			// clip starts in the same frame.
			if(mSoccerBallPosition.transform.position.y < mStartAnimationAt && mFlagStartBall){
				if(mScriptProfile.TextAnim){
					mScriptProfile.TextAnim.AnimateNumberUp(mScriptProfile.mJugglingCount,2);
				}
				if(mScriptProfile.mJugglingCount > PlayerPrefs.GetInt("maxjuggle")){
					PlayerPrefs.SetInt("maxjuggle",mScriptProfile.mJugglingCount);
					mLabelMaxJuggleVal.text = PlayerPrefs.GetInt("maxjuggle").ToString();
				}
				mBallModel.animation.Stop();
				// Each kick value maps to a clip prefix; setStartJugglingBallAnimation appends the
				// landing side to form the full ball clip name.
				switch(currPlaySoccerKickAnimation){
				case SoccerKickAnimation.SKA_back_leftBackHeel:
					setStartJugglingBallAnimation("LeftBackHeel");
					break;
				case SoccerKickAnimation.SKA_back_rightBackHeel:
					setStartJugglingBallAnimation("RightBackHeel");
					break;
				case SoccerKickAnimation.SKA_front_leftKnee:
					setStartJugglingBallAnimation("LeftKnee");
					break;
				case SoccerKickAnimation.SKA_front_rightKnee:
					setStartJugglingBallAnimation("RightKnee");
					break;
				case SoccerKickAnimation.SKA_front_leftInStep:
					setStartJugglingBallAnimation("LeftInstep");
					break;
				case SoccerKickAnimation.SKA_front_rightInStep:
					setStartJugglingBallAnimation("RightInstep");
					break;
				}
				mFlagStartBall = false;
			}
		}
	}
	
	/// <summary>
	/// The subscription is removed again in OnDisable, so the static event does not call this
	/// component while it is disabled.
	/// </summary>
	void OnEnable() {
		Debug.Log( "Registering finger gesture events from C# script" );
		FingerGestures.OnFingerSwipe += FingerGestures_OnFingerSwipe;
	}
	
	void OnDisable() {
		FingerGestures.OnFingerSwipe -= FingerGestures_OnFingerSwipe;
	}
	
	/// <summary>
	/// A swipe has a single direction, so at most one of the up, down and left blocks below acts on
	/// any call.
	/// </summary>
	void FingerGestures_OnFingerSwipe( int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity ) {
		if( direction == FingerGestures.SwipeDirection.UP && !mScriptMain.IsEditingAvatar() && mOkToJuggle){
			// A second up swipe during a run is ignored, so the count is not reset in the middle
			// of a run.
			if(mScriptProfile.isJuggling){
				return;
			}
			mScriptProfile.isJuggling = true;
			mScriptMain.SetIsOnce(true);
			GameObject popup_notification = GameObject.Find("PopUp_Notification");
			if(popup_notification != null){
				DestroyObject(popup_notification);
			}
			// The tutorial always starts from the left foot so the fixed clip chain in Update can
			// follow. Otherwise the boy clip and ball prefix come from where the previous ball
			// clip landed.
			if(mIsTutorialOn && !mScriptMain.IsEditingAvatar()){
				mBoyModel.animation.Play("Left Foot");
				mBallModel.animation.Play("Left_To_Left_Juggling");
				currPlaySoccerBallAnimation = SoccerBallPositionAnimation.SBPA_left_Front_High;
				mIsOnce = true;
			}
			else if(!mScriptMain.IsEditingAvatar()){
				switch(currPlaySoccerBallAnimation){
				case SoccerBallPositionAnimation.SBPA_right_Front_High:
					mBoyModel.animation.Play("Right Foot");
					setStartJugglingBallAnimation("Right");
					break;
				case SoccerBallPositionAnimation.SBPA_left_Front_High:
					mBoyModel.animation.Play("Left Foot");
					setStartJugglingBallAnimation("Left");
					break;
				case SoccerBallPositionAnimation.SBPA_right_Back_High:
					mBoyModel.animation.Play("Right Heel");
					setStartJugglingBallAnimation("RightHeel");
					break;
				case SoccerBallPositionAnimation.SBPA_left_Back_High:
					mBoyModel.animation.Play("Left Heel");
					setStartJugglingBallAnimation("LeftHeel");
					break;
				}
			}
			// The run's count restarts at zero. It rises only on counted down or left swipes
			// outside the tutorial.
			mScriptProfile.mJugglingCount = 0;
		}
		if( mScriptProfile.isJuggling && direction == FingerGestures.SwipeDirection.DOWN && !mScriptMain.IsEditingAvatar() && mOkToJuggle){
			// In the tutorial, a down swipe only resumes whichever of the two clips expects it and
			// queues the kick; the height window is not checked.
			if(mIsTutorialOn){
				if(mBallModel.animation.IsPlaying("LeftKnee_To_Right_Juggling")){
					GameObject popup_notification = GameObject.Find("PopUp_Notification");
					if(popup_notification != null){
						DestroyObject(popup_notification);
					}
					mBallModel.animation["LeftKnee_To_Right_Juggling"].speed = 0.75f;
					mFlagStartKick = true;
					
				}
				else if(mBallModel.animation.IsPlaying("RightKnee_To_RightBack_Juggling")){
					GameObject popup_notification = GameObject.Find("PopUp_Notification");
					if(popup_notification != null){
						DestroyObject(popup_notification);
					}
					mBallModel.animation["RightKnee_To_RightBack_Juggling"].speed = 0.75f;
					mFlagStartKick = true;
				}
			}
			else{
				// A swipe counts when no kick is pending and the ball is either rising at or above
				// mTressholdStart or falling at or above mTressholdEnd.
				if((mSoccerBallPosition.transform.position.y >= mTressholdStart && !mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection() && !mFlagStartKick) ||
				   (mSoccerBallPosition.transform.position.y >= mTressholdEnd && mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection() && !mFlagStartKick)){
					// Down answers the right-side positions. Right back queues a right back-heel
					// kick, and right front picks a right knee or left instep kick at random; both
					// increment the count.
					switch (currPlaySoccerBallAnimation){
					case SoccerBallPositionAnimation.SBPA_right_Back_High:
						currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_back_rightBackHeel;
						mFlagStartKick = true;
						mStartAnimationAt = mBoyModel.transform.position.y - 0.15f;
						mScriptProfile.mJugglingCount += 1;
						break;
					case SoccerBallPositionAnimation.SBPA_right_Front_High:
						// Random.Range with int bounds excludes the upper bound, so this is 0 or
						// 1.
						int n_isRightTouch_isInStep = Random.Range(0,2);
						if(n_isRightTouch_isInStep == 0){
							currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_front_rightKnee;
							mFlagStartKick = true;
							mStartAnimationAt = mBoyModel.transform.position.y;
						}
						else{
							currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_front_leftInStep;
							mFlagStartKick = true;
							mStartAnimationAt = mBoyModel.transform.position.y - 0.05f;
						}
						mScriptProfile.mJugglingCount += 1;
						break;
					// For a left-side position, the boy plays a kick clip directly but no kick is
					// queued and no count is added. Update therefore launches no next ball clip
					// from this swipe.
					default:
						if(currPlaySoccerBallAnimation == SoccerBallPositionAnimation.SBPA_left_Back_High){
							mBoyModel.animation.Play("Right Back Heel");
						}
						else{
							n_isRightTouch_isInStep = Random.Range(0,2);
							if(n_isRightTouch_isInStep == 0){
								mBoyModel.animation.Play("Right Knee");
							}
							else{
								mBoyModel.animation.Play("Left Instep");
							}
						}
						break;
					}
				}
				else{
					// Outside the window, a kick clip plays only if the boy is idle; the flags and
					// the count stay unchanged.
					if(!mBoyModel.animation.isPlaying){
						if(currPlaySoccerBallAnimation == SoccerBallPositionAnimation.SBPA_left_Back_High){
							mBoyModel.animation.Play("Right Back Heel");
						}
						else{
							int n_isRightTouch_isInStep = Random.Range(0,2);
							if(n_isRightTouch_isInStep == 0){
								mBoyModel.animation.Play("Right Knee");
							}
							else{
								mBoyModel.animation.Play("Left Instep");
							}
						}
					}
				}
			}
		}
		
		// Left swipes mirror the down branch for the left-side positions. In the tutorial they
		// only resume the first clip, Left_To_Left_Juggling.
		if( mScriptProfile.isJuggling && direction == FingerGestures.SwipeDirection.LEFT && !mScriptMain.IsEditingAvatar() && mOkToJuggle){
			if(mIsTutorialOn){
				if(mBallModel.animation.IsPlaying("Left_To_Left_Juggling")){
					GameObject popup_notification = GameObject.Find("PopUp_Notification");
					if(popup_notification != null){
						DestroyObject(popup_notification);
					}
					mBallModel.animation["Left_To_Left_Juggling"].speed = 0.75f;
					mFlagStartKick = true;
				}
			}
			else{
				if((mSoccerBallPosition.transform.position.y >= mTressholdStart && !mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection() && !mFlagStartKick) ||
				   (mSoccerBallPosition.transform.position.y >= mTressholdEnd && mSoccerBallPosition.GetComponent<BallDirection>().getFlagDownDirection() && !mFlagStartKick)){
					switch (currPlaySoccerBallAnimation){
					// Left back queues a left back-heel kick, and left front picks a left knee or
					// right instep kick at random; both increment the count.
					case SoccerBallPositionAnimation.SBPA_left_Back_High:
						mFlagStartKick = true;
						currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_back_leftBackHeel;
						mStartAnimationAt = mBoyModel.transform.position.y - 0.15f;
						mScriptProfile.mJugglingCount += 1;
						break;
					case SoccerBallPositionAnimation.SBPA_left_Front_High:
						int n_isLeftTouch_isInStep = Random.Range(0,2);
						if(n_isLeftTouch_isInStep == 0){
							currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_front_leftKnee;
							mFlagStartKick = true;
							mStartAnimationAt = mBoyModel.transform.position.y;
						}
						else{
							currPlaySoccerKickAnimation = SoccerKickAnimation.SKA_front_rightInStep;
							mFlagStartKick = true;
							mStartAnimationAt = mBoyModel.transform.position.y - 0.05f;
						}
						mScriptProfile.mJugglingCount += 1;
						break;
					// For a right-side position, the boy plays a kick clip directly with no kick
					// queued and no count added, as in the down branch.
					default:
						if(currPlaySoccerBallAnimation == SoccerBallPositionAnimation.SBPA_right_Back_High){
							mBoyModel.animation.Play("Left Back Heel");
						}
						else{
							n_isLeftTouch_isInStep = Random.Range(0,2);
							if(n_isLeftTouch_isInStep == 0){
								mBoyModel.animation.Play("Left Knee");
							}
							else{
								mBoyModel.animation.Play("Right Instep");
							}
						}
						break;
					}
				}
				else{
					if(!mBoyModel.animation.isPlaying){
						if(currPlaySoccerBallAnimation == SoccerBallPositionAnimation.SBPA_right_Back_High){
							mBoyModel.animation.Play("Left Back Heel");
						}
						else{
							int n_isLeftTouch_isInStep = Random.Range(0,2);
							if(n_isLeftTouch_isInStep == 0){
								mBoyModel.animation.Play("Left Knee");
							}
							else{
								mBoyModel.animation.Play("Right Instep");
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Picks one of four landing positions at random, records it for the swipe handler, and plays
	/// the ball clip built from the given prefix. For example, the prefix RightKnee with a pick of
	/// 3 plays RightKnee_To_LeftBack_Juggling. The case numbers follow their own order, not the
	/// enum values: case 0 maps to right front, although that enum value is 1.
	/// </summary>
	void setStartJugglingBallAnimation(string animationName){
		// SBPA_max is 4 and the int upper bound is exclusive, so the pick is 0 to 3 and one case
		// always matches.
		int n_nextSBPType = Random.Range(0,(int)SoccerBallPositionAnimation.SBPA_max);
		switch(n_nextSBPType){
		case 0:
			currPlaySoccerBallAnimation = SoccerBallPositionAnimation.SBPA_right_Front_High;
			mBallModel.animation.Play(animationName+"_To_Right_Juggling");
			break;
		case 1:
			currPlaySoccerBallAnimation = SoccerBallPositionAnimation.SBPA_left_Front_High;
			mBallModel.animation.Play(animationName+"_To_Left_Juggling");
			break;
		case 2:
			currPlaySoccerBallAnimation = SoccerBallPositionAnimation.SBPA_right_Back_High;
			mBallModel.animation.Play(animationName+"_To_RightBack_Juggling");
			break;
		case 3:
			currPlaySoccerBallAnimation = SoccerBallPositionAnimation.SBPA_left_Back_High;
			mBallModel.animation.Play(animationName+"_To_LeftBack_Juggling");
			break;
		}
	}
}
