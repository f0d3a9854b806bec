using UnityEngine;
using SoccerData;

/// <summary>
/// The level menu of the picture quiz, on "PanelActive/PanelGameLevel". Choosing a level hides the
/// level choice, builds the pages of question cells of that level and fills each cell with the
/// player's state for that question from the server (GAMEQUIZ), and shows how many questions of the
/// level the player answered (GETANSWNUM). It also holds where and how big the answer panel shows
/// the picture at each level.
/// </summary>
public class SubQuizMenuLevel : MonoBehaviour
{
	public GameObject mGOPageMenuLevel;
	public UILabel mLabelAnsweredNum;
	
	// The answer panel reads Level1 for level 1, Level3 for level 2, Level4 for level 3 and Level5
	// for level 4, at the question's random image number - 1: as many offsets as the highest random
	// image number of the level's questions. A prefab's values replace these zeros.
	public Vector3[] mPosRandomImageLevel1 = new Vector3[8];
	public Vector3[] mPosRandomImageLevel3 = new Vector3[18];
	public Vector3[] mPosRandomImageLevel4 = new Vector3[28];
	public Vector3[] mPosRandomImageLevel5 = new Vector3[40];
	public float mScaleImageLevel_1 = 300f;
	public float mScaleImageLevel_3 = 400f;
	public float mScaleImageLevel_4 = 500f;
	public float mScaleImageLevel_5 = 600f;
	
	public bool _getAnswer;
	public bool _firstAnsNum;
	public int _levelselected;
	
	const int mQuestionsPerPage = 16;
	
	private GameObject[] mPages = new GameObject[3];
	private GameQuizs mGameQuizsStat;
	private GameQuizs mGameQuizsAnsNum;
	private Main mScriptMain;
	private SubQuizGame_Created mScriptSubQuizCreated;
	private string errorMessage;
	
	void Start()
	{
		mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
		mScriptSubQuizCreated = transform.parent.GetComponent<SubQuizGame_Created>();
		// One for each request, so that both replies are read.
		mGameQuizsStat = gameObject.AddComponent("GameQuizs") as GameQuizs;
		mGameQuizsAnsNum = gameObject.AddComponent("GameQuizs") as GameQuizs;
	}
	
	void Update()
	{
		// Set by ChooseLevel, and again by SubQuizGame.BackToMenu after an answer.
		if(_getAnswer)
		{
			_getAnswer = false;
			mGameQuizsStat.init(PlayerPrefs.GetString("userid"), LevelQuizIds(_levelselected), ref errorMessage);
		}
		if(_firstAnsNum)
		{
			_firstAnsNum = false;
			mGameQuizsAnsNum.getAnsweredNum(PlayerPrefs.GetString("userid"), LevelQuizIds(_levelselected), ref errorMessage);
		}
		
		// An error reply parses to no records and leaves the cells and the label as they are.
		if(mGameQuizsStat.isDone() && mGameQuizsStat.getSize() > 0)
		{
			ShowQuestionStates(_levelselected);
		}
		if(mGameQuizsAnsNum.isDone() && mGameQuizsAnsNum.getSize() > 0)
		{
			mLabelAnsweredNum.text = mGameQuizsAnsNum.getElementOf(0).getTries() + "/" + LevelCount(_levelselected);
		}
	}
	
	/// <summary>
	/// Called by the level buttons of the level choice, with the level (1 to 4). Main.DisplaySidebar
	/// undoes all of this.
	/// </summary>
	public void ChooseLevel(int level)
	{
		_levelselected = level;
		_getAnswer = true;
		_firstAnsNum = true;
		// Until the level's own reply comes, no count shows.
		mLabelAnsweredNum.text = string.Empty;
		
		mScriptSubQuizCreated.mPanelChooseLevel.SetActive(false);
		// Level 1 fits on one page, so it has no page menu.
		mGOPageMenuLevel.SetActive(level != 1);
		if(mScriptMain != null)
		{
			mScriptMain.mActiveScene = SceneName.SCENE_QUIZ_GAMES_CONTENT;
			mScriptMain.showSidebarButton(false);
		}
		
		for(int p = 0; p * mQuestionsPerPage < LevelCount(level); p++)
		{
			mPages[p] = (GameObject)Instantiate(Resources.Load("Games/Prefab_PanelPage"));
			mPages[p].transform.name = "Prefab_PanelPage" + (p + 1);
			mPages[p].transform.parent = mScriptSubQuizCreated.mGridLevel.transform;
			mPages[p].transform.localPosition = new Vector3(0, 0, 0);
			mPages[p].transform.localScale = new Vector3(1, 1, 1);
		}
		mScriptSubQuizCreated.mGridLevel.GetComponent<UIGrid>().Reposition();
		
		// Until the reply comes, the cells show what the last reply said (untried if none).
		ShowQuestionStates(level);
	}
	
	/// <summary>
	/// Fills the cells of the level's pages in order with the state of each question from the records
	/// of the last GETSTAT reply ("quizid,tries,reduce,zoom", quizid being the question index + 1), and
	/// marks them as SubQuizGame.BackToMenu does. A question without a record is untried. Tries is the
	/// answered state of the answer panel: 0 untried, -n after n wrong answers, n when answered at the
	/// n-th try. The reward is what the answer pays, won or still to win: 250, less 50 for each wrong
	/// answer, at least 50. Pages destroyed by going back to the level choice are skipped.
	/// </summary>
	void ShowQuestionStates(int level)
	{
		for(int p = 0; p < mPages.Length; p++)
		{
			if(mPages[p] == null)
				continue;
			int i = p * mQuestionsPerPage;
			foreach(Transform child in mPages[p].transform)
			{
				SubQuizContentMenuLevel cell = child.GetComponent<SubQuizContentMenuLevel>();
				if(cell == null || i >= LevelCount(level))
					continue;
				cell.mCurrentQuestion = LevelFirstQuestion(level) + i;
				cell.mAlreadyAnswered = 0;
				cell.mUsedZoomHelp = 0;
				cell.mUsedReduceHelp = 0;
				for(int r = 0; r < mGameQuizsStat.getSize(); r++)
				{
					GameQuiz quiz = mGameQuizsStat.getElementOf(r);
					if(quiz.getId() - 1 != cell.mCurrentQuestion)
						continue;
					cell.mAlreadyAnswered = quiz.getTries();
					cell.mUsedReduceHelp = quiz.getReduce();
					cell.mUsedZoomHelp = quiz.getZoom();
				}
				int wrong = cell.mAlreadyAnswered >= 1 ? cell.mAlreadyAnswered - 1 : -cell.mAlreadyAnswered;
				cell.mLabelRewardCoin.text = (wrong >= 4 ? 50 : 250 - 50 * wrong).ToString();
				cell.mIconAnswer.enabled = cell.mAlreadyAnswered < 0;
				if(cell.mAlreadyAnswered < 0)
					cell.mIconAnswer.spriteName = "SS_Icons_Cross";
				if(cell.mAlreadyAnswered >= 1)
					cell.mCropBackground.color = Color.white;
				i++;
			}
		}
	}
	
	/// <summary>
	/// Fits width x height into maxWidth x maxHeight keeping its shape: one side ends at its max,
	/// the other at or under its max. It grows a picture as well as shrinks it.
	/// </summary>
	public Vector3 ScaleImage(float width, float height, float maxWidth, float maxHeight)
	{
		float ratio = maxWidth / width;
		if(maxHeight / height < ratio)
			ratio = maxHeight / height;
		return new Vector3(width * ratio, height * ratio, 1);
	}
	
	/// <summary>
	/// Level 1 is questions 0-15, levels 2 to 4 are 48 questions each from 16 on, as in SubQuizGame.
	/// </summary>
	static int LevelFirstQuestion(int level)
	{
		return level == 1 ? 0 : 16 + (level - 2) * 48;
	}
	
	static int LevelCount(int level)
	{
		return level == 1 ? 16 : 48;
	}
	
	/// <summary>
	/// The quiz ids (question index + 1) of the level, joined by commas.
	/// </summary>
	static string LevelQuizIds(int level)
	{
		string ids = string.Empty;
		for(int i = 0; i < LevelCount(level); i++)
		{
			if(i > 0)
				ids += ",";
			ids += LevelFirstQuestion(level) + i + 1;
		}
		return ids;
	}
}
