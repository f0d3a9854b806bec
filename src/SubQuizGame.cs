/*
 * Runs a single picture-guess quiz question. Start works out the level and the help limits from
 * the question index and the attempt count, then GetSetQuestion fills in the picture, its crop
 * window and the answer choices from the shared question list. The player picks a checkbox through
 * the setAnswer methods, and submitAnswer checks the choice, reports the result through GameQuizs
 * and plays text and iTween animations. Zoom and reduce helps are bought through a confirmation
 * popup: the Confirm method sends the request, and Update applies the help once GameQuizs reports
 * completion, using _doevent to know which help it was. BackToMenu copies the attempt and help
 * state back to the level menu entry and destroys this object.
 */
using UnityEngine;
using SoccerData;

public class SubQuizGame : MonoBehaviour
{
    public UILabel label_question;
    /// <summary>
    /// label_answer and answer are indexed in parallel by choice position. Start and CheckAnswer
    /// touch indices 0 to 11, so both arrays need at least 12 entries.
    /// </summary>
    public UILabel[] label_answer;
    public UICheckbox[] answer;

    /// <summary>
    /// Zero-based index of the chosen choice, set by the setAnswer methods; it is -1 until the
    /// player picks one.
    /// </summary>
    protected int
     current_answer;
	/// <summary>
	/// Choice position that holds the right answer, drawn at random in GetSetQuestion.
	/// </summary>
	protected int
     correctAnswer;
	public UISprite mGOGuessPicture;
	public UIPanel mPanelGuessPicture;
	public GameObject mGuess;
	public GameObject mGOGrupAnswer;
	public GameObject mGOButtonSubmit;
	public GameObject mGOHelpZoom;
	public GameObject mGOHelpReduce;
	public UILabel mGOLabelCorrectAnswer;
	public UILabel mLabelCoinReward;
	public GameObject mGOInfoCompleted;
	public UILabel mLabelZoomLeft;
	public UILabel mLabelReduceLeft;
	
	public SubQuizGame_Created mScriptSubQuizGame_Created;
	public SubQuizMenuLevel mScriptSubQuizMenu;
	public SubQuizContentMenuLevel mContentMenuLevel;
	
	private int mMax_Question;
	/// <summary>
	/// Number of choices shown for this question: 6, 8, 10 or 12 by level, minus 2 for each reduce
	/// help already used.
	/// </summary>
	private int mMax_Choises;
	
	public Main mScriptMain;
	
	private string mPathPicName;
	
	/// <summary>
	/// Picture scale after fitting it into 200 by 200, kept as the size the image grows back to
	/// when the answer is correct.
	/// </summary>
	private float original_witdh_image;
	private float original_height_image;
	
	/// <summary>
	/// True while a result animation plays; it blocks submitAnswer and BackToMenu until
	/// HoldAnimation clears it.
	/// </summary>
	private bool waitForAnimation;
	public int currentQuesstion;
	/// <summary>
	/// Attempt state: 0 means untried, a negative value counts wrong attempts, and a positive value
	/// means solved, being one more than the number of misses before solving.
	/// </summary>
	public int alreadyAnswered;
	int level_question;
	/// <summary>
	/// Crop offset and picture scale, taken from the menu's per-level tables in GetSetQuestion.
	/// </summary>
	private Vector3 positionPanel = new Vector3 (0, 0, 0);
	private float scaleImage = 1.0f;
	private int reward_coin;
	int[] checkLabelAnswer;
	/// <summary>
	/// For each choice, the question index its wrong answer came from; -2 marks the correct choice
	/// and -1 marks a choice already hidden by CalculateReduce.
	/// </summary>
	int[] checkForReducedAnswer;
	
	/// <summary>
	/// Helps already used on this question. The max_ counterparts are set in Start, and the
	/// difference between the two is shown as the helps left.
	/// </summary>
	public int mZoomTime;
	private int max_ZoomTime;
	public int mReduceTime;
	private int max_ReduceTime;
	
	
	
	public UILabel mErrorMsg;
	
	/// <summary>
	/// Which paid help is waiting for a GameQuizs reply, REDUCE or ZOOM; it is empty once Update
	/// has handled the reply.
	/// </summary>
	string _doevent;
	private GameQuizs mGameQuizs;
	
	private string userid;
	private string errorMessage;
	
    void Start()
    {
		// Collaborators are looked up by object name, so PanelActive with a PanelGameLevel child,
		// and Anchor, must exist in the scene.
		mScriptSubQuizGame_Created = GameObject.Find("PanelActive").GetComponent<SubQuizGame_Created>();
		mScriptSubQuizMenu = mScriptSubQuizGame_Created.gameObject.transform.FindChild("PanelGameLevel").GetComponent<SubQuizMenuLevel>();
		mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
		
		waitForAnimation = false;
        current_answer = -1;
		
		mScriptSubQuizMenu.mGOPageMenuLevel.SetActive(false);
		
		mErrorMsg.text = string.Empty;
		
		
		// Question indices 0-15 are level 1, 16-63 level 2, 64-111 level 3 and 112-160 level 4,
		// and the level also sets how many reduce helps are allowed. An index outside these bands
		// leaves both values at 0.
		int Level1_start = 0;
		int Level1_end = 15;
		
		int Level2_start = 16;
		int Level2_end = 63;
		
		int Level3_start = 64;
		int Level3_end = 111;
		
		int Level4_start = 112;
		int Level4_end = 160;
		
		if(currentQuesstion >= Level1_start && currentQuesstion <= Level1_end){
			level_question = 1;
			max_ReduceTime = 1;
		}else if(currentQuesstion >= Level2_start && currentQuesstion <= Level2_end){
			level_question = 2;
			max_ReduceTime = 2;
		}else if(currentQuesstion >= Level3_start && currentQuesstion <= Level3_end){
			level_question = 3;
			max_ReduceTime = 3;
		}else if(currentQuesstion >= Level4_start && currentQuesstion <= Level4_end){
			level_question = 4;
			max_ReduceTime = 4;
		}
		
		
		// Fewer zoom helps are allowed the more misses there were: 3 when untried, 2 after one or
		// two misses, 1 after three or more. A solved question, with a positive value, gets 0.
		if(alreadyAnswered <= -3){
			max_ZoomTime = 1;
		}else if(alreadyAnswered >= -2 && alreadyAnswered <= -1){
			max_ZoomTime = 2;
		}else if(alreadyAnswered == 0){
			max_ZoomTime = 3;
		}
		
		// GetSetQuestion runs before mGameQuizs exists; it uses only the question list and scene
		// objects.
		GetSetQuestion (currentQuesstion, alreadyAnswered);
		
		mGameQuizs = gameObject.AddComponent("GameQuizs") as GameQuizs;
		userid = PlayerPrefs.GetString("userid");
		
		for(int i=0; i < 12; i++){
			answer[i].isChecked = false;
		}
		
		// Shows the helps left, e.g. a level 3 question with one reduce used shows 3 - 1 = 2.
		mLabelZoomLeft.text = (max_ZoomTime - mZoomTime).ToString();
		mLabelReduceLeft.text = (max_ReduceTime - mReduceTime).ToString();
    }

    void Update()
    {
		// Polls the request every frame. While isDone() is true, this block, including
		// doUpdateCoins, runs on each frame; clearing _doevent is what keeps a help from being
		// applied more than once.
		if(mGameQuizs.isDone()){
			
			if(string.Compare(_doevent, "REDUCE") == 0){
				if(string.Compare(mGameQuizs.getWebMsg(), "ADDREDUCEPOINT:NOTENOUGHMONEY") == 0){
					mScriptMain.PopUp("You don't have enough coin to buy this help.");
				}else{
					CalculateReduce();
					// The count goes up only after the server accepted the purchase, so a refused
					// purchase leaves the help available.
					mReduceTime++;
					mLabelReduceLeft.text = (max_ReduceTime - mReduceTime).ToString();
				}
				this._doevent = string.Empty;
			}else if(string.Compare(_doevent, "ZOOM") == 0){
				if(string.Compare(mGameQuizs.getWebMsg(), "ADDZOOMPOINT:NOTENOUGHMONEY") == 0){
					mScriptMain.doUpdateCoins();
					mScriptMain.PopUp("You don't have enough coin to buy this help.");
				}else{
					CalculateZoom();
					mZoomTime++;
					mLabelZoomLeft.text = (max_ZoomTime - mZoomTime).ToString();
				}
				this._doevent = string.Empty;
			}
			mScriptMain.doUpdateCoins();
		}
		
	}
    /// <summary>
    /// Each setAnswerN stores the zero-based choice index N-1, which CheckAnswer compares with
    /// correctAnswer.
    /// </summary>
    protected void setAnswer1()
    {
		current_answer = 0;
	}
	
	protected void setAnswer2()
    {
		current_answer = 1;
	}
	
	protected void setAnswer3()
    {
		current_answer = 2;
	}
	
	protected void setAnswer4()
    {
		current_answer = 3;
	}
	
	protected void setAnswer5()
    {
		current_answer = 4;
	}
	
	protected void setAnswer6()
    {
		current_answer = 5;
	}
	
	protected void setAnswer7(){
		current_answer = 6;
	}
	
	protected void setAnswer8(){
		current_answer = 7;
	}
	
	protected void setAnswer9(){
		current_answer = 8;
	}
	
	protected void setAnswer10(){
		current_answer = 9;
	}
	
	protected void setAnswer11(){
		current_answer = 10;
	}
	
	protected void setAnswer12(){
		current_answer = 11;
	}
	
	
	
	/// <summary>
	/// Ignored while an animation plays. Checkboxes are cleared only when CheckAnswer accepted a
	/// submission, so an empty submission leaves the screen as it was.
	/// </summary>
	protected void submitAnswer()
    {
		if(waitForAnimation) return;
		
		if(!CheckAnswer()) return;
		
		for(int i=0; i < mMax_Choises; i++){
			answer[i].isChecked = false;
		}
	}
	
	/// <summary>
	/// Called by iTween when the 3-second zoom-out after a correct answer finishes. By then the
	/// 1-second text tween has run HoldAnimation, so BackToMenu is not blocked.
	/// </summary>
	protected void submitAnswerHoldAnimation(){
		
		for(int i=0; i < mMax_Choises; i++){
			answer[i].isChecked = false;
		}
		
		BackToMenu ();
	}
	
	
	/// <summary>
	/// Refuses once the level's reduce limit is used up; otherwise it asks for confirmation, and
	/// the popup calls ConfirmReduce on this object by name.
	/// </summary>
	void LessChoices(){
		if(mReduceTime >= max_ReduceTime){
			mScriptMain.PopUp("You can not use this help anymore!");
			return;
		}
		int cost_coin = 200;
		mScriptMain.PopUpCallBack("Do you want to spend [FFD700]" + cost_coin + "[-] coins to reduce the number of choices", gameObject, "ConfirmReduce", null, null, false);
		print ("Less Choices");
	}
	
	void ConfirmReduce(){
		int cost_coin = 200;
		int rewardCoin = 200;
		
		// _doevent is set before the request so that Update knows which help to apply when the
		// request completes; the server is given the 1-based question number.
		this._doevent = "REDUCE";
		mGameQuizs.addReduceStat(userid, currentQuesstion + 1, cost_coin, ref errorMessage);
	}
	
	
	/// <summary>
	/// Same flow as LessChoices, but it is limited by max_ZoomTime and confirms through
	/// ConfirmZoom.
	/// </summary>
	void ZoomOut(){
		if(mZoomTime >= max_ZoomTime){
			mScriptMain.PopUp("You can not use this help anymore!");
			return;
		}
		int cost_coin = 200;
		mScriptMain.PopUpCallBack("Do you want to spend [FFD700]" + cost_coin + "[-] coins to zoom out the picture a little?", gameObject, "ConfirmZoom", null, null, false);
	}
	
	void ConfirmZoom(){
		int cost_coin = 200;
		int rewardCoin = 200;
		this._doevent = "ZOOM";
		mGameQuizs.addZoomStat(userid, currentQuesstion + 1, cost_coin, ref errorMessage);
	}
	
	/// <summary>
	/// Widens the crop window by 34 in both width and height while the width is under 160,
	/// otherwise snaps both to the 200 maximum; e.g. 100 goes to 134, then 168, then 200.
	/// </summary>
	void CalculateZoom(){
		float zoomCalculate = 34f;
		float maxZoom = 200f;
		
		if(mPanelGuessPicture.clipRange.z < 160){
				mPanelGuessPicture.clipRange = new Vector4(mPanelGuessPicture.clipRange.x, mPanelGuessPicture.clipRange.y,
		                                       mPanelGuessPicture.clipRange.z + zoomCalculate, mPanelGuessPicture.clipRange.w + zoomCalculate);
			}else{
				mPanelGuessPicture.clipRange = new Vector4(mPanelGuessPicture.clipRange.x, mPanelGuessPicture.clipRange.y,
			                                       maxZoom, maxZoom);
			}
	}
	
	/// <summary>
	/// Counts the choices still showing, then hides 2 wrong ones, which leaves fewer choices to
	/// guess from.
	/// </summary>
	void CalculateReduce(){
		int i;
		int val;
		int total_showed_ans = 0;
		
		int reduceAnswer = 2;
		
		for(i=0; i<mMax_Choises; i++){
			if(answer[i].gameObject.activeSelf){
				total_showed_ans = total_showed_ans + 1;
			}
		}
		
		// Acts only while more than 4 choices are showing, hiding 2 each time, e.g. 12 goes to 10,
		// 8, 6, then 4.
		if(total_showed_ans > 4){
		
			int highest;
			int posIndex;
			// Each pass hides the wrong answer taken from the highest question index and sets its
			// entry to -1 so the next pass skips it. The correct choice, marked -2, is below the
			// starting -1 and so is not picked while wrong answers remain.
			for(i=0; i < reduceAnswer; i++){
				highest = -1;
				posIndex = 0;
				// ambil nilai highest
				for(val=0; val < mMax_Choises; val++){
					if(checkForReducedAnswer[val] > highest){
						highest = checkForReducedAnswer[val];
						posIndex = val;
					}
				}
				checkForReducedAnswer[posIndex] = -1;
				answer[posIndex].gameObject.SetActive(false);
			}
		}
		
	}
	
	/// <summary>
	/// The SetClipRange and Set Image methods are iTween onupdate callbacks, each overwriting one
	/// part of the crop rectangle or the picture scale with the tweened value.
	/// </summary>
	void SetClipRangeZ(float ClipZ){
		mPanelGuessPicture.clipRange = new Vector4(mPanelGuessPicture.clipRange.x, mPanelGuessPicture.clipRange.y,
		                                           ClipZ, mPanelGuessPicture.clipRange.w);
	}
	
	/// <summary>
	/// Writes the same value to width and height, so the crop stays square as it animates.
	/// </summary>
	void SetClipRangeWZ(float ClipWZ){
		mPanelGuessPicture.clipRange = new Vector4(mPanelGuessPicture.clipRange.x, mPanelGuessPicture.clipRange.y,
		                                           mPanelGuessPicture.clipRange.z, ClipWZ);
		
		mPanelGuessPicture.clipRange = new Vector4(mPanelGuessPicture.clipRange.x, mPanelGuessPicture.clipRange.y,
		                                           ClipWZ, mPanelGuessPicture.clipRange.w);
	}
	
	void SetClipRangeX(float ClipX){
		mPanelGuessPicture.clipRange = new Vector4(ClipX, mPanelGuessPicture.clipRange.y,
		                                           mPanelGuessPicture.clipRange.z, mPanelGuessPicture.clipRange.w);
		
	}
	
	void SetClipRangeY(float ClipY){
		mPanelGuessPicture.clipRange = new Vector4(mPanelGuessPicture.clipRange.x, ClipY,
		                                           mPanelGuessPicture.clipRange.z, mPanelGuessPicture.clipRange.w);
		
	}
	
	void SetWitdhImage(float WitdhImage){
		mGOGuessPicture.transform.localScale = new Vector3(WitdhImage,mGOGuessPicture.transform.localScale.y, 1f);
	}
	
	void SetHeightImage(float HeightImage){
		mGOGuessPicture.transform.localScale = new Vector3(mGOGuessPicture.transform.localScale.x,HeightImage, 1f);
	}
	
	/// <summary>
	/// Crop and scale captured at the moment of a correct answer, used as the start values for the
	/// reveal tweens.
	/// </summary>
	private float clipRangeWZ;
	private float clipRangeX;
	private float clipRangeY;
	
	
	private float witdh_image;
	private float height_image;
	
	/// <summary>
	/// Returns false only when no choice is checked, in which case nothing is recorded; otherwise
	/// it records a correct or wrong attempt with GameQuizs and returns true.
	/// </summary>
	protected bool CheckAnswer()
    {
		mErrorMsg.text = string.Empty;
		
		// A correct answer needs UICheckbox.current to be checked and the chosen index to equal
		// correctAnswer.
		if(UICheckbox.current.isChecked && (current_answer == correctAnswer)){
			
			waitForAnimation = true;
			
			TextAnimation("[00FF00]Correct ![-]", false, false);
			
			//reward coin
			if(alreadyAnswered == 0){
				reward_coin = 250;
			}else if(alreadyAnswered == -1){
				reward_coin = 200;
			}else if(alreadyAnswered == -2){
				reward_coin = 150;
			}else if(alreadyAnswered == -3){
				reward_coin = 100;
			}else if(alreadyAnswered <= -4){
				reward_coin = 50;
			}
			
			// Turns the attempt count into the solved marker: 0 becomes 1, -1 becomes 2, -2
			// becomes 3. This matches the reward table GetSetQuestion uses for solved questions,
			// so a question solved after two misses shows 150 coins both times.
			alreadyAnswered = 1 - alreadyAnswered;
			int correct = 1;
			int questionId = currentQuesstion + 1;
			
			mGameQuizs.sendResult(userid, questionId, correct, reward_coin, ref errorMessage);
			
			NativeToolbox.DialogKit.CreateMessageBalloon("Congratulation, you got " + reward_coin + " coin!",
			                                         NativeToolbox.DialogKit.BalloonDuration.OneShot, 
			                                         NativeToolbox.DialogKit.UILayout.TopCenter, 0, 0);
			
			float start_timer = 2f;
			float zoom_out_timer = 3f;
			
			clipRangeWZ = mPanelGuessPicture.clipRange.w;
			clipRangeX = mPanelGuessPicture.clipRange.x;
			clipRangeY = mPanelGuessPicture.clipRange.y;
			
			witdh_image = mGOGuessPicture.transform.localScale.x;
			height_image = mGOGuessPicture.transform.localScale.y;
			
			
			
			// Slides the crop back to the picture's origin and opens it to the full 200, revealing
			// the whole image. The 3-second widening finishes last, and its completion returns to
			// the menu.
			if(clipRangeX != 0){
				iTween.ValueTo(mPanelGuessPicture.gameObject, iTween.Hash("from",clipRangeX,
				                                                                    "to",0f,
				                                                                     "time", start_timer,
				                                                                     "easetype","linear",
				                                                                  "onupdate", "SetClipRangeX",
				                                                                  "onupdatetarget", gameObject));
			}

			if(clipRangeY != 0){
				iTween.ValueTo(mPanelGuessPicture.gameObject, iTween.Hash("from",clipRangeY,
				                                                                    "to",0f,
				                                                                     "time", start_timer,
				                                                                     "easetype","linear",
				                                                                  "onupdate", "SetClipRangeY",
				                                                                  "onupdatetarget", gameObject));
			}
			
			iTween.ValueTo(mPanelGuessPicture.gameObject, iTween.Hash("from",clipRangeWZ,
			                                                                "to",200f,
			                                                                "time", zoom_out_timer,
			                                                                "easetype","easeInOutQuart",
			                                                                "onupdate", "SetClipRangeWZ",
			                                                                "onupdatetarget", gameObject,
			                                                                "oncomplete", "submitAnswerHoldAnimation",
			                                                              	"oncompletetarget", gameObject));
			
			// Grows the picture back from its puzzle scale to the fitted size saved in
			// GetSetQuestion.
			iTween.ValueTo(mGOGuessPicture.gameObject, iTween.Hash("from",witdh_image,
			                                                       "to",original_witdh_image,
			                                                       "time",start_timer,
			                                                       "linear", "linear",
			                                                       "onupdate", "SetWitdhImage",
			                                                       "onupdatetarget", gameObject));
			
			iTween.ValueTo(mGOGuessPicture.gameObject, iTween.Hash("from",height_image,
			                                                       "to",original_height_image,
			                                                       "time",start_timer,
			                                                       "linear", "linear",
			                                                       "onupdate", "SetHeightImage",
			                                                       "onupdatetarget", gameObject));
			
			// Moves the picture holder back to the origin, so that together with the zero crop
			// offset the picture is centred.
			iTween.MoveTo(mGuess, iTween.Hash("x",0f,
			                                  "y", 0f,
			                                  "z", 0f,
			                                  "time", start_timer,
			                                  "easetype", "linear"));
			
		}
		else
    	{
			// Nothing is checked: this only shows a prompt, without changing the attempt count or
			// waitForAnimation.
			if ((!answer [0].isChecked) && (!answer [1].isChecked) 
			    && (!answer [2].isChecked) && (!answer [3].isChecked) 
			    && (!answer [4].isChecked) && (!answer [5].isChecked)
				&& (!answer [6].isChecked)
			    && (!answer [7].isChecked) && (!answer[8].isChecked)
			    && (!answer [9].isChecked) && (!answer[10].isChecked)
			    && (!answer [11].isChecked)) 
			{
				if (mErrorMsg) {
					TextAnimation("[FF0000]Please Input your answer ![-]", false, false);
				}
				return false;
			}
				
			waitForAnimation = true;
			
			// The fade-out of this message calls BackToMenu, so a wrong answer leaves the
			// question.
			TextAnimation("[FF0000]Incorrect ![-]", true, true);
			
			// One more miss, which lowers later rewards and zoom limits and widens the starting
			// crop next time.
			alreadyAnswered--;
			
			int correct = 0;
			int questionId = currentQuesstion + 1;
			mGameQuizs.sendResult(userid, questionId, correct, 0, ref errorMessage);
		}
    	return true;
	}
	
	/// <summary>
	/// Does nothing while waitForAnimation is set, so it can't cut a result animation short.
	/// </summary>
	public void BackToMenu(){
		if(waitForAnimation)
			return;

		mScriptMain.mActiveScene = SceneName.SCENE_QUIZ_GAMES_CONTENT;
		
		mScriptSubQuizGame_Created.mGridLevel.SetActive(true);
		
		//reset variable
		mScriptSubQuizMenu._getAnswer = true;
		mScriptSubQuizMenu._firstAnsNum = true;

		// The level page is shown again for every selected level except 1.
		if(mScriptSubQuizMenu._levelselected != 1){
			mScriptSubQuizMenu.mGOPageMenuLevel.SetActive(true);
		}
		
		// Hands the updated attempt and help counts to the menu entry, so reopening the question
		// restores them.
		mContentMenuLevel.mAlreadyAnswered = alreadyAnswered;
		mContentMenuLevel.mUsedZoomHelp = mZoomTime;
		mContentMenuLevel.mUsedReduceHelp = mReduceTime;
		
		if(alreadyAnswered >= 1){
			mContentMenuLevel.mIconAnswer.enabled = false;
			mContentMenuLevel.mCropBackground.color = new Color(255,255,255,255);
		}
			
		// An untried question shows no icon, and one with misses shows a cross.
		if(alreadyAnswered == 0){
			mContentMenuLevel.mIconAnswer.enabled = false;
		}else if(alreadyAnswered < 0){
			mContentMenuLevel.mIconAnswer.enabled = true;
			mContentMenuLevel.mIconAnswer.spriteName = "SS_Icons_Cross";
		}
		
		// Destroys this question screen; everything it must pass back is copied above.
		DestroyObject(this.gameObject);
		
		AdmobAd.Instance().ShowBannerAd();
	}
	
	void HoldAnimation(){
		waitForAnimation = false;
	}
	
	/// <summary>
	/// Shows content with a 1-second bounce from scale 26 to 24, whose end calls HoldAnimation, and
	/// a 1-second fade whose end calls BackToMenu only when onFinish is true.
	/// </summary>
	void TextAnimation(string content,bool onFinish, bool onWaitAnimation) {
		mErrorMsg.text = content;
		float timer = 1.0f;
		
		TweenScale tween = UITweener.Begin<TweenScale>(mErrorMsg.gameObject, timer);
		tween.from = new Vector3(26, 26, 1);
		tween.to = new Vector3(24, 24, 1);
		tween.method = UITweener.Method.BounceIn;
		if (tween){
			tween.eventReceiver = gameObject;
			tween.callWhenFinished = "HoldAnimation";
		}
		
		TweenAlpha alpha = UITweener.Begin<TweenAlpha>(mErrorMsg.gameObject, timer);
		alpha.from = 1f;
		alpha.to = 0f;
		if(onFinish){
			alpha.callWhenFinished = "BackToMenu";
			alpha.eventReceiver = gameObject;
		}
	}
	
	
	
	
	/// <summary>
	/// index is the zero-based position in QuestionList and also the question index used for the
	/// level bands and the distractor search.
	/// </summary>
	public void GetSetQuestion(int index,int AnsweredQuestion){
		
		if (mScriptSubQuizGame_Created) 
		{
			string question = mScriptSubQuizGame_Created.QuestionList[index].getQuestion();
			string correct_answer = mScriptSubQuizGame_Created.QuestionList[index].getCorrect_Answer();
			int randomImageNumber = mScriptSubQuizGame_Created.QuestionList[index].getRandomImageNumber();
			
			mPathPicName = null;
			
			// All layout depends on a picture path; without one, only the question data is read
			// and the zoom helps below are reapplied.
			if (!string.IsNullOrEmpty (mScriptSubQuizGame_Created.QuestionList [index].getPathPicture())) {
				
				mPathPicName = mScriptSubQuizGame_Created.QuestionList [index].getPathPicture();
				
				if(label_question != null){
					label_question.text = question;
				}
				if (mGOGuessPicture.gameObject) {
					
					mGOGuessPicture.spriteName = mPathPicName;
					mGOGuessPicture.MakePixelPerfect();
					
					// Fits the pixel-perfect sprite into 200 by 200 through the menu's ScaleImage
					// and remembers that size for the reveal.
					float save_screen_height = 200f;
					Vector3 setScaleTemp = mScriptSubQuizMenu.ScaleImage(mGOGuessPicture.transform.localScale.x, 
					                                                     mGOGuessPicture.transform.localScale.y,
					                                                     save_screen_height, save_screen_height);
					original_witdh_image = setScaleTemp.x;
					original_height_image = setScaleTemp.y;
					mGOGuessPicture.transform.localScale = setScaleTemp;
					
					
					// Unsolved question, with zero or negative alreadyAnswered: builds the cropped
					// puzzle and the choices.
					if(alreadyAnswered < 1){
						
						//set random scale
						if(level_question == 1){
							// randomImageNumber is 1-based here; it picks one of the menu's preset
							// crop positions for the level.
							positionPanel = mScriptSubQuizMenu.mPosRandomImageLevel1[randomImageNumber - 1];
							scaleImage = mScriptSubQuizMenu.mScaleImageLevel_1;
							mMax_Choises = 6;
						}else if(level_question == 2){
							positionPanel = mScriptSubQuizMenu.mPosRandomImageLevel3[randomImageNumber - 1];
							scaleImage = mScriptSubQuizMenu.mScaleImageLevel_3;
							mMax_Choises = 8;
						}else if(level_question == 3){
							positionPanel = mScriptSubQuizMenu.mPosRandomImageLevel4[randomImageNumber - 1];
							scaleImage = mScriptSubQuizMenu.mScaleImageLevel_4;
							mMax_Choises = 10;
						}else if(level_question == 4){
							positionPanel = mScriptSubQuizMenu.mPosRandomImageLevel5[randomImageNumber - 1];
							scaleImage = mScriptSubQuizMenu.mScaleImageLevel_5;
							mMax_Choises = 12;
						}
						
						float zoomHelp = 0f;
						
						// Each earlier miss widens the starting crop by 17, up to 68 after four or
						// more; e.g. after two misses a 100 by 100 crop starts at 134 by 134.
						if(alreadyAnswered == -1){
							zoomHelp = 17f;
						}else if(alreadyAnswered == -2){
							zoomHelp = 34f;
						}else if(alreadyAnswered == -3){
							zoomHelp = 51f;
						}else if(alreadyAnswered <= -4){
							zoomHelp = 68f;
						}
						
						//less 2 choices
						for(int i=0; i<mReduceTime; i++){
							mMax_Choises = mMax_Choises - 2;
						}
						
						for(int i=0; i<mMax_Choises; i++){
							answer[i].gameObject.SetActive(true);
						}
						
						mGuess.transform.localPosition = positionPanel;
						
						// The crop centre is the negative of the picture's offset, so the window
						// stays over the same spot; width and height grow by zoomHelp, capped at
						// 200.
						if((zoomHelp + mPanelGuessPicture.clipRange.z) > 200f){
								mPanelGuessPicture.clipRange = new Vector4(-1 * positionPanel.x, -1 * positionPanel.y,
				                                       200f, 200f);
						}else{
							mPanelGuessPicture.clipRange = new Vector4(-1 * positionPanel.x, -1 * positionPanel.y,
				                                       mPanelGuessPicture.clipRange.z + zoomHelp, mPanelGuessPicture.clipRange.w + zoomHelp);
						}
						
						
						mGOGuessPicture.gameObject.transform.localScale = mScriptSubQuizMenu.ScaleImage(original_witdh_image, original_height_image,
						                                                                               scaleImage, scaleImage);
						
					
						
						
						int countQuestion = mScriptSubQuizGame_Created.QuestionList.Count;
						
						checkLabelAnswer = new int[mMax_Choises];
						checkForReducedAnswer = new int[mMax_Choises];
						
						
						for(int i=0; i < mMax_Choises; i++){
							checkLabelAnswer[0] = 0;
						}
						
						// markAnswer flags question indices already used as a choice, so no answer
						// appears twice; the question's own index is flagged first.
						bool[] markAnswer = new bool[countQuestion];
						for(int i=0; i < countQuestion; i++){
								markAnswer[i] = false;
						}
						
						// Random.Range with ints excludes the upper bound, so the correct slot is
						// 0 to mMax_Choises-1, and its -2 in checkForReducedAnswer keeps reduce
						// from hiding it.
						int posAnswer = Random.Range(0, mMax_Choises);
						correctAnswer = posAnswer;
						
						label_answer[posAnswer].text = correct_answer;
						checkLabelAnswer[posAnswer] = 1;
						checkForReducedAnswer[posAnswer] = -2;
						
						
						markAnswer[index] = true;
						print(currentQuesstion);
						
						// Each empty slot gets the answer of a nearby question. Near the start the
						// window is index to index+mMax_Choises-1, near the end it lies just below
						// index, and otherwise it is centred on index; e.g. index 50 with 8
						// choices and no reduce gives 46..53. In each case the window holds just
						// enough unflagged indices for the mMax_Choises-1 wrong answers.
						for(int i=0; i < mMax_Choises; i++){
							
							if(checkLabelAnswer[i] == 0){
								
								int markRandom;
								
								if(index < 8){
									markRandom = Random.Range(index, index+mMax_Choises);
								}else if(index > (countQuestion - 8)){
									markRandom = Random.Range((index-(mMax_Choises+(mReduceTime*2)))+1, index-(mReduceTime*2));
								}else if((index + ((mMax_Choises / 2) - ((mReduceTime*2) / 2))) <= index){
									markRandom = Random.Range(index - ((mMax_Choises / 2) + ((mReduceTime*2) / 2)),
															  index + ((mMax_Choises / 2) - ((mReduceTime*2) / 2)) - 1);
								}else{
									markRandom = Random.Range(index - ((mMax_Choises / 2) + ((mReduceTime*2) / 2)),
															  index + ((mMax_Choises / 2) - ((mReduceTime*2) / 2)));
								}
								
								
								// Redraws from the same window until it hits an index not yet
								// used.
								while(markAnswer[markRandom]){
									
									if(index < 8){
										markRandom = Random.Range(index, index+mMax_Choises);
									}else if(index > (countQuestion - 8)){
										markRandom = Random.Range((index-(mMax_Choises+(mReduceTime*2)))+1, index-(mReduceTime*2));
									}else if((index + ((mMax_Choises / 2) - ((mReduceTime*2) / 2))) <= index){
										markRandom = Random.Range(index - ((mMax_Choises / 2) + ((mReduceTime*2) / 2)),
																  index + ((mMax_Choises / 2) - ((mReduceTime*2) / 2)) - 1);
									}else{
										markRandom = Random.Range(index - ((mMax_Choises / 2) + ((mReduceTime*2) / 2)),
																  index + ((mMax_Choises / 2) - ((mReduceTime*2) / 2)));
									}
								}
								
								
								markAnswer[markRandom] = true;
								// Storing the source index lets CalculateReduce later hide the
								// wrong answers with the highest source index first.
								checkForReducedAnswer[i] = markRandom;
								checkLabelAnswer[i] = -1;
								
								label_answer[i].text = mScriptSubQuizGame_Created.QuestionList[markRandom].getCorrect_Answer();
							}
						}
					}else{
						
						// Solved question: hides the choices, submit button and helps, and shows
						// the completed panel with the answer.
						mGOGrupAnswer.SetActive(false);
						mGOButtonSubmit.SetActive(false);
						
						mGOHelpZoom.SetActive(false);
						mGOHelpReduce.SetActive(false);
						
						mGOInfoCompleted.transform.gameObject.SetActive(true);
						
						mGOLabelCorrectAnswer.text = correct_answer;
						
						// Maps the solved marker back to the reward that was earned: 1 gives 250,
						// 2 gives 200, down to 50 for 5 or more.
						if(alreadyAnswered == 1){
							reward_coin = 250;
						}else if(alreadyAnswered == 2){
							reward_coin = 200;
						}else if(alreadyAnswered == 3){
							reward_coin = 150;
						}else if(alreadyAnswered == 4){
							reward_coin = 100;
						}else if(alreadyAnswered >= 5){
							reward_coin = 50;
						}
						
						
						mLabelCoinReward.text = reward_coin.ToString();
						
						// Shows the whole picture, uncropped and centred.
						mPanelGuessPicture.clipRange = new Vector4(0, 0, 200f, 200f);
					}
				}
			}
			
			
			// Reapplies each zoom help already bought, after the crop was set above; for a solved
			// question the crop is already 200, so each step keeps it at 200.
			for(int i=0; i < mZoomTime; i++){
				CalculateZoom();
			}
 	}
}

}
