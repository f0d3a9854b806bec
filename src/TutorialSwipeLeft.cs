/*
 * Moves a tutorial ball along a swipe and flashes each of four trail markers as the ball passes
 * it, repeating every second. SetSwipe and SetStringText must run before Start. Start places the
 * ball and lays the trails 50 units apart: rightward for positive horizontal velocity, leftward
 * for negative, otherwise upward. Update starts the move, resets everything when the timer runs
 * out, and fires each trail once per cycle.
 */
using UnityEngine;

public class TutorialSwipeLeft : MonoBehaviour {

	private GameObject mBall;
	
	private bool mBallIsMove;
	
	/// <summary>
	/// One flag per trail, true until that trail's fade has fired in the current cycle.
	/// </summary>
	private bool[] mIsOnce;
	
	/// <summary>
	/// Countdown in seconds; the cycle restarts when it reaches zero.
	/// </summary>
	private float mNum;
	private float mVelH;
	private float mPosH;
	private float mPosV;
	private float mVelV;
	private float mPosTrail;
	
	private Vector3 mFixPos;
	
	private UILabel mText;
	private string 	StringText;
	private UISlicedSprite[] mBallTrail;
	
	
	/// <summary>
	/// Hdir and Vdir are the offset handed to iTween.MoveAdd; posH and posV are the start point.
	/// </summary>
	public void SetSwipe(float Hdir,float Vdir,float posH,float posV)
	{
		mVelH = Hdir;
		mVelV = Vdir;
		mPosH = posH;
		mPosV = posV; 
	}
	
	public void SetStringText(string text)
	{
		StringText = text;
	}
	
	// Use this for initialization
	void Start () {
	
		mBall = GameObject.Find("Tutorial_Ball");
		mNum = 1;
		
		mBallTrail = new UISlicedSprite[4];
		mIsOnce = new bool[4];
		
		mText = transform.FindChild("Text_Notification").GetComponent<UILabel>();
		
		mBall.transform.localPosition = new Vector3(mPosH, mPosV, 0);
		mText.text = StringText;
		
		if (mVelH > 0)
		{
			mPosTrail = mPosH;
			for (int i = 0; i < 4; i++)
			{
				mBallTrail[i] = GameObject.Find("Tutorial_Ball_trail" + (i+1)).GetComponent<UISlicedSprite>();
				mBallTrail[i].transform.localPosition = new Vector3(mPosTrail,mPosV,0);
				// Alpha 0 hides each trail until the ball reaches it.
				mBallTrail[i].color = new Color(mBallTrail[i].color.r,
												mBallTrail[i].color.g,
												mBallTrail[i].color.b,
												0);
				mIsOnce[i] = true;
				
				mPosTrail += 50;
			}
			
			print ("Swipe ke Kanan");
		}
		else if (mVelH < 0)
		{
			mPosTrail = mPosH;
			for (int i = 0; i < 4; i++)
			{
				mBallTrail[i] = GameObject.Find("Tutorial_Ball_trail" + (i+1)).GetComponent<UISlicedSprite>();
				mBallTrail[i].transform.localPosition = new Vector3(mPosTrail,mPosV,0);
				mBallTrail[i].color = new Color(mBallTrail[i].color.r,
												mBallTrail[i].color.g,
												mBallTrail[i].color.b,
												0);
				mIsOnce[i] = true;
				
				mPosTrail -= 50;
			}
			print ("Swipe ke Kiri");
		}
		else
		{
			// In the vertical case the trails stack upward from posV at the fixed posH.
			mPosTrail = mPosV;
			for (int i = 0; i < 4; i++)
			{
				mBallTrail[i] = GameObject.Find("Tutorial_Ball_trail" + (i+1)).GetComponent<UISlicedSprite>();
				mBallTrail[i].transform.localPosition = new Vector3(mPosH,mPosTrail,0);
				mBallTrail[i].color = new Color(mBallTrail[i].color.r,
												mBallTrail[i].color.g,
												mBallTrail[i].color.b,
												0);
				mIsOnce[i] = true;
				
				mPosTrail += 50;
			}
			
			print ("Swipe ke atas");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		mNum -= Time.deltaTime;
		
		if (!mBallIsMove)
		{
			// Moves the ball by (mVelH, mVelV) from where it is over 1.5 seconds, then skips the
			// trail checks this frame.
			iTween.MoveAdd(mBall, new Vector3(mVelH, mVelV, 0),1.5f);
			mBallIsMove = true;
			return;
		}
		else
		{
			// After one second the ball and trails reset, and the next frame starts a new move.
			if (mNum <= 0 && mBallIsMove)
			{
				mBall.transform.localPosition = new Vector3(mPosH, mPosV, 0);
				for (int i = 0; i < 4; i++)
				{
					mIsOnce[i] = true;
					mBallTrail[i].color = new Color(mBallTrail[i].color.r,
												mBallTrail[i].color.g,
												mBallTrail[i].color.b,
												0);
				}
				
				mBallIsMove = false;
				mNum = 1;
			}	
		}
	
		if (mVelH > 0)
		{
			for (int i = 0 ; i < 4; i++)
			{
				if (mBall.transform.localPosition.x >= mBallTrail[i].transform.localPosition.x &&
					mIsOnce[i])
				{
					TrailAnimation(mBallTrail[i].gameObject);
					mIsOnce[i] = false;
				}	
			}
		}
		else if (mVelH < 0)
		{
			for (int i = 0; i < 4; i++)
			{
				if (mBall.transform.localPosition.x <= mBallTrail[i].transform.localPosition.x &&
					mIsOnce[i])
				{
					TrailAnimation(mBallTrail[i].gameObject);
					mIsOnce[i] = false;
				}	
			}
		}
		else
		{
			for (int i = 0; i < 4; i++)
			{
				// Only upward motion is checked here, matching the upward trail layout from Start.
				if (mBall.transform.localPosition.y >= mBallTrail[i].transform.localPosition.y &&
					mIsOnce[i])
				{
					TrailAnimation(mBallTrail[i].gameObject);
					mIsOnce[i] = false;
				}	
			}
		}
		
	}
	
	void TrailAnimation(GameObject content)
	{
		float animTime = 0.5f;
		
		// Each trail jumps to fully opaque and fades back to transparent over half a second.
		TweenAlpha mTween = UITweener.Begin<TweenAlpha>(content, animTime);
		mTween.from = 1.0f;
		mTween.to = 0.0f;
	}
}
