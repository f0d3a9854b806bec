/*
 * Holds one quiz level entry's state in the level grid. GoToQuiz hides the grid, switches Main to
 * the quiz answer scene and refreshes coins. It then instantiates the answer panel under the quiz
 * panel object and copies this entry's question, answered state and help counts into its
 * SubQuizGame before hiding the banner ad. Start must run first to find both scripts.
 */
using UnityEngine;

public class SubQuizContentMenuLevel : MonoBehaviour
{
	public UISprite mIconAnswer;
	public UISprite mCropBackground;
	public UIPanel mPanelClipImage;
	/// <summary>
	/// These four values are copied into the answer panel's SubQuizGame by GoToQuiz.
	/// </summary>
	public int mCurrentQuestion;
	public int mAlreadyAnswered;
	public UILabel mLabelRewardCoin;
	public int mUsedZoomHelp;
	public int mUsedReduceHelp;
	
	private Main mScriptMain;
	private SubQuizGame_Created mScriptSubQuizCreated;
	
	void Start()
	{
		mScriptSubQuizCreated = GameObject.Find("PanelActive").GetComponent<SubQuizGame_Created>();
        mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
	}
	void Update()
	{
		
	}
	
	void GoToQuiz()
	{
		if (mScriptSubQuizCreated != null)
		    mScriptSubQuizCreated.mGridLevel.SetActive(false);
		
		if (mScriptMain != null)
		{
			mScriptMain.mActiveScene = SceneName.SCENE_QUIZ_ANSWER;
			mScriptMain.doUpdateCoins();
		}
		
		GameObject newAnswerQuestion = (GameObject)GameObject.Instantiate(Resources.Load("Games/PanelAnswerQuestion"));
		if (newAnswerQuestion != null)
    	{
    		newAnswerQuestion.transform.name = "PanelAnswerQuestion";
			// The panel is parented under the quiz panel object found in Start and reset to its
			// origin and unit scale.
			newAnswerQuestion.transform.parent = mScriptSubQuizCreated.gameObject.transform;
			newAnswerQuestion.transform.localPosition = new Vector3(0,0,0);
			newAnswerQuestion.transform.localScale = new Vector3(1,1,1);
			
			SubQuizGame mScriptGame = newAnswerQuestion.GetComponent<SubQuizGame>();
			if (mScriptGame != null)
			{
				mScriptGame.alreadyAnswered = mAlreadyAnswered;
				mScriptGame.currentQuesstion = mCurrentQuestion;
				mScriptGame.mZoomTime = mUsedZoomHelp;
				mScriptGame.mReduceTime = mUsedReduceHelp;
				// Gives the game a reference back to this entry.
				mScriptGame.mContentMenuLevel = this.gameObject.GetComponent<SubQuizContentMenuLevel>();
			}
			
			AdmobAd.Instance().HideBannerAd();
		}
	}
}
