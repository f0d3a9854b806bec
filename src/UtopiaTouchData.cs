/*
 * Tracks one finger from Unity's touch events and classifies it as a tap, double tap, hold, flick
 * or swipe with a four-way and an eight-way direction. InitTouch starts a gesture. Update is given
 * the touch on each later frame, extends a short position history and reclassifies. Reset clears
 * the record for reuse, and Assign copies one record into another when the input manager compacts
 * its pool.
 */
using UnityEngine;

public class UtopiaTouchData
{
	private int mFingerId;
	private int mTapCount;
	
	/// <summary>
	/// Index of the newest entry in mSavedPos and mDeltaPosition; it counts frames since InitTouch
	/// but stops at mMaxFramesToBeSaved - 1.
	/// </summary>
	private int mNumFramesElapsed;
	private int mMaxFramesToBeSaved;
	private int mMaxFramesTap;
	
	private float mDeltaTime;
	private float mLatestDeltaTime;
	private float mMaxTimeFlick;
	/// <summary>
	/// Summed movement below this many pixels counts as not moved, which gives tap, double tap or
	/// hold.
	/// </summary>
	private float mMaxMagnitudeTap;
	
	private Vector2[] mSavedPos;
	private Vector2 mInitPos;
	private Vector2[] mDeltaPosition;
	private Vector2 mTotalDeltaPos;

	private UtopiaTouchStatus mTouchStatus;
	private UtopiaTouchDirection mTouchFourDirection;
	private UtopiaTouchDirection mTouchEightDirection;
	
	public UtopiaTouchData()
	{
		mMaxFramesToBeSaved = 15;
		mMaxTimeFlick = 0.15f;
		mMaxMagnitudeTap = 4.0f;
		mMaxFramesTap = 3;
		
		mSavedPos = new Vector2[mMaxFramesToBeSaved];
		mDeltaPosition = new Vector2[mMaxFramesToBeSaved];
		Reset();
	}
	
	public UtopiaTouchData(Touch t)
	{
		InitTouch(t);
	}
	
	public int GetFingerId() { return mFingerId; }
	public int GetTapCount() { return mTapCount; }
	public float GetDeltaTime() { return mDeltaTime; }
	public float GetLatestDeltaTime() { return mLatestDeltaTime; }
	public Vector2 GetInitPosition() { return mInitPos; }
	/// <summary>
	/// The newest position is always at mNumFramesElapsed, because Update clamps that index at the
	/// last slot and shifts older entries down.
	/// </summary>
	public Vector2 GetLatestPos() { return mSavedPos[mNumFramesElapsed]; }
	public Vector2 GetDeltaPos() { return mTotalDeltaPos; }
	public UtopiaTouchStatus GetTouchStatus() { return mTouchStatus; }
	public UtopiaTouchDirection GetTouchFourDirection() { return mTouchFourDirection; }
	public UtopiaTouchDirection GetTouchEightDirection() { return mTouchEightDirection; }

	public void SetTouchStatus(UtopiaTouchStatus status) { mTouchStatus = status; }
	public bool IsTapped() { return (mTouchStatus == UtopiaTouchStatus.TOUCH_STATUS_BEGIN || mTouchStatus == UtopiaTouchStatus.TOUCH_STATUS_TAP); }
	public bool IsDoubleTapped() { return (mTouchStatus == UtopiaTouchStatus.TOUCH_STATUS_DOUBLE_TAP); }
	public bool IsTouched() { return (mTouchStatus != UtopiaTouchStatus.TOUCH_STATUS_NONE); }
	
	private void SetTouchDirection(Vector2 deltaPos)
	{
		Vector3 pos = new Vector3(deltaPos.x, deltaPos.y, 0.0f);
		Vector3 referencePos = Vector3.right;
		float dot = Vector3.Dot(pos, referencePos);
		float m1 = pos.magnitude;
		float m2 = referencePos.magnitude;
		// Acos gives the unsigned angle to +x, from 0 to pi, so up and down share each range and
		// pos.y picks between them; e.g. delta (3, 3) gives pi/4, which is up-right in eight
		// directions and up in four. A zero vector makes the ratio NaN, so no branch matches and
		// both directions keep their earlier values.
		float angle = Mathf.Acos(dot / (m1 * m2));
		
		// four corner point
		float piOver8 = Mathf.PI / 8.0f;
		float threePiOver8 = 3.0f * piOver8;
		float fivePiOver8 = 5.0f * piOver8;
		float sevenPiOver8 = 7.0f * piOver8;
		
		// four direction
		float piOver4 = Mathf.PI / 4.0f;
		float threePiOver4 = 3.0f * piOver4;

		// Eight-way sectors: right below pi/8, diagonal up to 3pi/8, vertical up to 5pi/8,
		// diagonal up to 7pi/8, and left up to pi.
		if (angle >= 0.0f && angle < piOver8)
		{
			mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_RIGHT;
			mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_RIGHT;
		}
		else if (angle >= piOver8 && angle < threePiOver8)
		{
			// In the four-way mapping, pi/4 splits this sector between right and up (down when y
			// is negative), e.g. 0.6 rad is right and 0.9 rad is up.
			if (angle >= piOver8 && angle < piOver4)
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_RIGHT;
			else if (pos.y >= 0)
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_UP;
			else
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_DOWN;
				
			if (pos.y >= 0)
				mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_UP_RIGHT;
			else
				mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_DOWN_RIGHT;
		}
		else if (angle >= threePiOver8 && angle < fivePiOver8)
		{
			if (pos.y >= 0)
			{
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_UP;
				mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_UP;
			}
			else
			{
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_DOWN;
				mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_DOWN;
			}
		}
		else if (angle >= fivePiOver8 && angle < sevenPiOver8)
		{
			// Here 3pi/4 splits between up (down when y is negative) and left.
			if (angle >= threePiOver4 && angle < sevenPiOver8)
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_LEFT;
			else if (pos.y >= 0)
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_UP;
			else
				mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_DOWN;
			
			if (pos.y >= 0)
				mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_UP_LEFT;
			else
				mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_DOWN_LEFT;
		}
		else if (angle >= sevenPiOver8 && angle <= Mathf.PI)
		{
			mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_LEFT;
			mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_LEFT;
		}
	}
	
	/// <summary>
	/// Returns the record to an untracked state with finger id -1, zeroed history and status NONE;
	/// mInitPos keeps its last value.
	/// </summary>
	public void Reset()
	{
		mNumFramesElapsed = 0;
		mFingerId = -1;
		mSavedPos[mNumFramesElapsed] = new Vector2(0.0f, 0.0f);
		mTotalDeltaPos = new Vector2(0.0f, 0.0f);
		mDeltaTime = 0.0f;
		mLatestDeltaTime = 0.0f;
		mTapCount = 0;
		
		mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_NONE;
		mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_NONE;
		mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_NONE;
		
		for (int i = 0; i < mMaxFramesToBeSaved; i++)
		{
			mSavedPos[i] = new Vector2(0.0f, 0.0f);
			mDeltaPosition[i] = new Vector2(0.0f, 0.0f);
		}
	}
	
	public void InitTouch(Touch t)
	{
		mNumFramesElapsed = 0;
		mInitPos = t.position;
		mFingerId = t.fingerId;
		// Only slot 0 is written here; the input manager calls Reset just before this, so the rest
		// of the history and both directions are already cleared.
		mSavedPos[mNumFramesElapsed] = t.position;
		mDeltaPosition[mNumFramesElapsed] = t.deltaPosition;
		mTotalDeltaPos = new Vector2(0.0f, 0.0f);
		mDeltaTime = 0.0f;
		mLatestDeltaTime = t.deltaTime;
		mTapCount = t.tapCount;
	
		mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_BEGIN;
	}

	public void Assign(UtopiaTouchData t)
	{
		mNumFramesElapsed = t.mNumFramesElapsed;
		mFingerId = t.mFingerId;
		mTotalDeltaPos = t.mTotalDeltaPos;
		mDeltaTime = t.mDeltaTime;
		mLatestDeltaTime = t.mLatestDeltaTime;
		mTapCount = t.mTapCount;
	
		mTouchStatus = t.mTouchStatus;
		mTouchFourDirection = t.mTouchFourDirection;
		mTouchEightDirection = t.mTouchEightDirection;
		
		// Copies element by element, so the two records keep separate arrays.
		for (int i = 0; i < mMaxFramesToBeSaved; i++)
		{
			mSavedPos[i] = t.mSavedPos[i];
			mDeltaPosition[i] = t.mDeltaPosition[i];
		}
	}

	public void Update(Touch t)
	{
		mTapCount = t.tapCount;
		
		mNumFramesElapsed++;
		
		// Once 15 frames are stored, the buffer shifts left, the oldest entry is dropped and the
		// newest goes in the last slot; e.g. after 20 updates it holds updates 6 to 20.
		if (mNumFramesElapsed > mMaxFramesToBeSaved - 1)
		{
			mNumFramesElapsed = mMaxFramesToBeSaved - 1;
		
			for (int i = 0; i < mMaxFramesToBeSaved - 1; i++)
			{
				mSavedPos[i] = mSavedPos[i + 1];
				mDeltaPosition[i] = mDeltaPosition[i + 1];
			}
			mSavedPos[mMaxFramesToBeSaved - 1] = t.position;
			mDeltaPosition[mMaxFramesToBeSaved - 1] = t.deltaPosition;
		}
		else
		{
			mSavedPos[mNumFramesElapsed] = t.position;
			mDeltaPosition[mNumFramesElapsed] = t.deltaPosition;
		}
	
		mLatestDeltaTime = t.deltaTime;
	
		mDeltaTime += t.deltaTime;
		
		mTotalDeltaPos += t.deltaPosition;
		
		// Total movement is a signed sum, so a finger that moves out and back can return from
		// swipe to hold.
		if (Mathf.Abs(mTotalDeltaPos.magnitude) < mMaxMagnitudeTap)
		{
			mTouchFourDirection = UtopiaTouchDirection.TOUCH_DIRECTION_NONE;
			mTouchEightDirection = UtopiaTouchDirection.TOUCH_DIRECTION_NONE;
			// With mMaxFramesTap at 3, updates 1 and 2 give tap (double tap when Unity's tapCount
			// exceeds 1), and update 3 onward gives hold.
			if (mNumFramesElapsed < mMaxFramesTap)
			{
				mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_TAP;
		
				if (mTapCount > 1)
					mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_DOUBLE_TAP;
			}
			else
				mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_HOLD;	
		}
		else 
		{
			Vector2 v = new Vector2(0.0f, 0.0f);
			
			// Direction is measured over the last five frames, or from the first saved position
			// when fewer exist; e.g. at update 3 idx is 0 and the status is flick, and at update 8
			// idx is 3 and the status is swipe. After the clamp idx stays at 9, still five frames
			// behind the newest entry.
			int idx = mNumFramesElapsed - 5;
			
			if (idx < 0)
				idx = 0;
			
			v = mSavedPos[mNumFramesElapsed] - mSavedPos[idx];
			
			if (mNumFramesElapsed < 5)
			{
				mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_FLICK;
				SetTouchDirection(v);
				
			}
			else
			{
				mTouchStatus = UtopiaTouchStatus.TOUCH_STATUS_SWIPE;
				SetTouchDirection(v);
			}
		}
	}
}
