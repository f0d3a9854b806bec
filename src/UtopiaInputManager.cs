/*
 * Keeps a fixed pool of touch records, one slot per allowed touch across all players, and fills it
 * from Unity's touch list once per frame. Update routes each touch by phase to add, update or
 * remove, and tracked touches stay packed from slot 0. Other components read slots 0 to
 * GetNumOfCurrentTouchIndex() - 1 through GetTouchData.
 */
using UnityEngine;

public class UtopiaInputManager
{
	private int mMaxNumOfTouches;
	private int mCurrentTouchIndex;
	private UtopiaTouchData[] mTouch;
	
	private int mDebugTouchCount;
	
	public UtopiaInputManager(UtopiaMain main)
	{
		// Pool size is touches per player times players, e.g. 2 × 4 gives 8 slots; all are
		// allocated here and reused.
		mMaxNumOfTouches = main.GetNumOfTouchesPerPlayer() * main.GetMaxNumOfPlayers();

		mDebugTouchCount = 0;
		
		mCurrentTouchIndex = 0;
		mTouch = new UtopiaTouchData[mMaxNumOfTouches];
		
		for (int i = 0; i < mMaxNumOfTouches; i++)
			mTouch[i] = new UtopiaTouchData();
	}

	public int GetNumOfCurrentTouchIndex() { return mCurrentTouchIndex; }
	public UtopiaTouchData GetTouchData(int touchIndex)
	{
		// Out-of-range indices fall back to slot 0 instead of throwing.
		if (touchIndex >= 0 && touchIndex < mMaxNumOfTouches)
			return mTouch[touchIndex];
			
		return mTouch[0];
	}
	
	private void AddTouch(Touch touch)
	{
		// A new touch is dropped when every slot is in use, and the loop below returns early when
		// its finger is already tracked, so a finger holds at most one slot.
		if (mCurrentTouchIndex >= mMaxNumOfTouches)
			return;
		
		bool isContinuous = false;
		
		for (int i = 0; i < mCurrentTouchIndex; i++)
		{
			if (mTouch[i].GetFingerId() == touch.fingerId)
			{
				isContinuous = true;
				return;
			}
		}

		if (!isContinuous)
		{
			mTouch[mCurrentTouchIndex].Reset();
			mTouch[mCurrentTouchIndex].InitTouch(touch);
			mDebugTouchCount++;
			mCurrentTouchIndex++;
		}
	}
	
	private void UpdateTouch(Touch touch)
	{
		// The last iteration also passes the touch to AddTouch, which starts tracking a finger not
		// yet in the pool, e.g. one dropped while the pool was full; with no tracked touches the
		// loop does not run and nothing is added.
		for (int i = 0; i < mCurrentTouchIndex; i++)
		{
			if (mTouch[i].GetFingerId() == touch.fingerId)
				mTouch[i].Update(touch);
			
			if (i == mCurrentTouchIndex - 1)
				AddTouch(touch);
		}
	}
	
	private void RemoveTouch(Touch touch)
	{
		for (int i = 0; i < mCurrentTouchIndex; i++)
		{
			if (mTouch[i].GetFingerId() == touch.fingerId)
			{
				if (i == mCurrentTouchIndex - 1)
				{
					mTouch[i].Reset();
				}
				else
				{
					// Later entries move down one slot so the tracked touches stay contiguous from
					// index 0.
					for (int j = i; j < mCurrentTouchIndex - 1; j++)
					{
						mTouch[j].Reset();
						mTouch[j].Assign(mTouch[j + 1]);
					}
				}
				
				mDebugTouchCount--;
				mCurrentTouchIndex--;
			}
		}
	}

	public void Update()
	{
		// A resting finger is updated as a moving one, so its frame count and status advance every
		// frame and a still touch turns into a hold.
		foreach (Touch touch in Input.touches)
		{
			switch (touch.phase)
			{
				case TouchPhase.Began:
					AddTouch(touch);
					break;
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					UpdateTouch(touch);
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					RemoveTouch(touch);
					break;
			}
		}
	}
	
	public void FixedUpdate()
	{
	}
	
	public void OnGUI()
	{
	}
}
