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
	/// <summary>
	/// What a question cell shows, under the names of the cell's fields.
	/// </summary>
	public class QuestionState
	{
		public int mCurrentQuestion;
		public int mAlreadyAnswered;
		public int mUsedZoomHelp;
		public int mUsedReduceHelp;
		public int mRewardCoin;
	}
	
	public GameObject mGOPageMenuLevel;
	public UILabel mLabelAnsweredNum;
	
	// The answer panel reads Level1 for level 1, Level3 for level 2, Level4 for level 3 and Level5
	// for level 4, at the question's random image number - 1.
	public Vector3[] mPosRandomImageLevel1;
	public Vector3[] mPosRandomImageLevel3;
	public Vector3[] mPosRandomImageLevel4;
	public Vector3[] mPosRandomImageLevel5;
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
	
	void Awake()
	{
		// As many positions as the highest random image number of the level's questions.
		mPosRandomImageLevel1 = SpreadPositions(8, mScaleImageLevel_1);
		mPosRandomImageLevel3 = SpreadPositions(18, mScaleImageLevel_3);
		mPosRandomImageLevel4 = SpreadPositions(28, mScaleImageLevel_4);
		mPosRandomImageLevel5 = SpreadPositions(40, mScaleImageLevel_5);
	}
	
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
			ShowQuestionStates(GetQuestionStates(_levelselected, mGameQuizsStat));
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
		ShowQuestionStates(GetQuestionStates(level, mGameQuizsStat));
	}
	
	/// <summary>
	/// The state of each question of the level from the records of a GETSTAT reply
	/// ("quizid,tries,reduce,zoom", quizid being the question index + 1). A question without a record
	/// is untried. Tries is the answered state of the answer panel: 0 untried, -n after n wrong
	/// answers, n when answered at the n-th try. The reward is what the answer pays, won or still to
	/// win: 250, less 50 for each wrong answer, at least 50.
	/// </summary>
	public static QuestionState[] GetQuestionStates(int level, GameQuizs stat)
	{
		int first = LevelFirstQuestion(level);
		QuestionState[] states = new QuestionState[LevelCount(level)];
		for(int i = 0; i < states.Length; i++)
		{
			states[i] = new QuestionState();
			states[i].mCurrentQuestion = first + i;
		}
		for(int i = 0; i < stat.getSize(); i++)
		{
			GameQuiz quiz = stat.getElementOf(i);
			int index = quiz.getId() - 1 - first;
			if(index < 0 || index >= states.Length)
				continue;
			states[index].mAlreadyAnswered = quiz.getTries();
			states[index].mUsedReduceHelp = quiz.getReduce();
			states[index].mUsedZoomHelp = quiz.getZoom();
		}
		for(int i = 0; i < states.Length; i++)
		{
			int wrong = states[i].mAlreadyAnswered >= 1 ? states[i].mAlreadyAnswered - 1 : -states[i].mAlreadyAnswered;
			states[i].mRewardCoin = wrong >= 4 ? 50 : 250 - 50 * wrong;
		}
		return states;
	}
	
	/// <summary>
	/// Fills the cells of the pages in order, and marks them as SubQuizGame.BackToMenu does. Pages
	/// destroyed by going back to the level choice are skipped.
	/// </summary>
	void ShowQuestionStates(QuestionState[] states)
	{
		for(int p = 0; p < mPages.Length; p++)
		{
			if(mPages[p] == null)
				continue;
			int i = p * mQuestionsPerPage;
			foreach(Transform child in mPages[p].transform)
			{
				SubQuizContentMenuLevel cell = child.GetComponent<SubQuizContentMenuLevel>();
				if(cell == null || i >= states.Length)
					continue;
				cell.mCurrentQuestion = states[i].mCurrentQuestion;
				cell.mAlreadyAnswered = states[i].mAlreadyAnswered;
				cell.mUsedZoomHelp = states[i].mUsedZoomHelp;
				cell.mUsedReduceHelp = states[i].mUsedReduceHelp;
				cell.mLabelRewardCoin.text = states[i].mRewardCoin.ToString();
				cell.mIconAnswer.enabled = states[i].mAlreadyAnswered < 0;
				if(states[i].mAlreadyAnswered < 0)
					cell.mIconAnswer.spriteName = "SS_Icons_Cross";
				if(states[i].mAlreadyAnswered >= 1)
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
	/// Spreads count offsets evenly over a square grid. The answer panel moves the picture (fitted
	/// into size x size) by the offset and centres the clip on the opposite point, twice the offset
	/// away from the picture's centre; within a quarter of (size - 200) even the widest clip (200)
	/// stays on the picture.
	/// </summary>
	static Vector3[] SpreadPositions(int count, float size)
	{
		int side = 2;
		while(side * side < count)
			side++;
		float reach = (size - 200f) / 4f;
		float step = 2f * reach / (side - 1);
		Vector3[] positions = new Vector3[count];
		for(int i = 0; i < count; i++)
		{
			positions[i] = new Vector3(-reach + (i % side) * step, reach - (i / side) * step, 0);
		}
		return positions;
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
