/*
 * Recycles a small pool of grid cells so that a longer list can be scrolled through them. Update
 * waits until the objects named Anchor and UIGridNews_Horizontal report they are ready, then
 * starts at page 1 and measures the cells with Init. On each later frame it works out which item
 * index the scroll position calls for. When the cell at one end has moved past its threshold, it
 * moves that cell to the other end of the row or column. The moved child and the item index it
 * should now show stay readable through GetSwappedObject, GetSwappedObjectIndex and
 * GetNewDisplayIndex until the next Update resets them to -1.
 */
using UnityEngine;

public class UIInfiniteScroll : MonoBehaviour
{
	public bool isHorizontal = false;

	/// <summary>
	/// seenItems is how many items fit in view and totalItems is the list length; SetupPosition and
	/// the index getters derive page bounds from both.
	/// </summary>
	public int seenItems;
	public int totalItems;

	bool mReinitPosition = false;
	bool mIsCreated = false;
	int mStartPageNumber = 0;
	int mTotalPages = 0;
	/// <summary>
	/// Both are -1 when no cell was moved in the latest Update.
	/// </summary>
	int mSwappedObjectIndex = -1;
	int mNeededDisplayIndex = -1;
	float mDistance = 0.0f;
	/// <summary>
	/// Swap thresholds in world space along the scroll axis, set by Init.
	/// </summary>
	float mMinPosToSwap = 0.0f;
	float mMaxPosToSwap = 0.0f;
	float mInitPos = 0.0f;

	/// <summary>
	/// Takes the spacing as the gap between the two lowest children, then sets the thresholds
	/// relative to the end cells. With horizontal children at x 0, 1, 2, 3 the spacing is 1, the
	/// low threshold -1.5 and the high threshold 2.5. Vertically the 'min' cell is the top one
	/// (highest y), so the thresholds sit 1.5 spacings above it and 0.5 spacings above the bottom
	/// cell.
	/// </summary>
	public void Init()
	{
		float minPos = 10000;
		float maxPos = -10000;
		float secondMinPos = 10000;
		int minChildIndex = -1, secondMinChildIndex = -1, maxChildIndex = -1;
		
		GetMinMaxPosAndIndex( ref minPos, ref secondMinPos, ref maxPos, ref minChildIndex, ref secondMinChildIndex, ref maxChildIndex );
		
		if(isHorizontal)
		{
			mDistance = Mathf.Abs(transform.GetChild(secondMinChildIndex).transform.position.x - transform.GetChild(minChildIndex).transform.position.x);
			mMinPosToSwap = transform.GetChild(minChildIndex).transform.position.x - 1.5f * mDistance;
			mMaxPosToSwap = transform.GetChild(maxChildIndex).transform.position.x - 0.5f * mDistance;
			
			mInitPos = transform.parent.transform.localPosition.x;
		}
		else
		{
			mDistance = Mathf.Abs(transform.GetChild(secondMinChildIndex).transform.position.y - transform.GetChild(minChildIndex).transform.position.y);
			mMinPosToSwap = transform.GetChild(minChildIndex).transform.position.y + 1.5f * mDistance;
			mMaxPosToSwap = transform.GetChild(maxChildIndex).transform.position.y + 0.5f * mDistance;
			
			mInitPos = transform.parent.transform.localPosition.y;
		}
		mSwappedObjectIndex = -1;
	}
	
	/// <summary>
	/// Marks the children to be shifted on the next Update. mTotalPages counts the possible
	/// first-visible positions: 10 items with 3 in view give 8.
	/// </summary>
	public void SetupPosition(int pageNumber)
	{
		mReinitPosition = true;
		mStartPageNumber = pageNumber;
		mTotalPages = totalItems - seenItems + 1;
	}

	/// <summary>
	/// The pool starts one cell before the start page, or two cells before on the last page, where
	/// nothing follows it. With 8 pages, start page 8 gives 6 and start page 4 gives 3.
	/// </summary>
	public int GetFirstDisplayedIndex()
	{
		if(mStartPageNumber == 1)
			return 1;
		else if(mStartPageNumber == mTotalPages)
			return mStartPageNumber - 2;
		else
			return mStartPageNumber - 1;
	}

	public int GetLastDisplayedIndex()
	{
		// The pool of seenItems + 2 cells (no more than there are items) ends seenItems + 1 items
		// after GetFirstDisplayedIndex.
		if(mStartPageNumber == 1)
			return System.Math.Min(totalItems, seenItems + 2);
		else if(mStartPageNumber == mTotalPages)
			return mStartPageNumber + (seenItems -1);
		else
			return mStartPageNumber + seenItems;
	}

	public GameObject GetObject( int number )
	{
		return transform.GetChild(number).gameObject;
	}

	public int GetSwappedObjectIndex()
	{
		return mSwappedObjectIndex;
	}

	public GameObject GetSwappedObject()
	{
		if( mSwappedObjectIndex >= 0 && mSwappedObjectIndex < transform.GetChildCount() )
		{
			return transform.GetChild(mSwappedObjectIndex).gameObject;
		}
		return null;
	}
	
	public int GetNewDisplayIndex()
	{
		return mNeededDisplayIndex;
	}
	
	void Start ()
	{
		mIsCreated = false;
	}
	
	void Update ()
	{

		if( mIsCreated == false )
		{

			if (GameObject.Find ("Anchor").GetComponent<Main> ().HeadlinesIsReady () 
			    && GameObject.Find("UIGridNews_Horizontal").GetComponent<Headline>().IsCreated()) {
				mIsCreated = true;
				SetupPosition( 1 );
				Init ();
			} 

		}

		// Applies any shift requested by SetupPosition before positions are read for this frame.
		ReInitPosition();
		
		mSwappedObjectIndex = -1;
		mNeededDisplayIndex = -1;
		
		float minPos = 10000;
		float maxPos = -10000;
		float secondMinPos = 10000;
		
		int minChildIndex = -1, secondMinChildIndex = -1, maxChildIndex = -1;
		
		float cellSize = transform.GetComponent<UIGrid>().cellHeight;
		if(isHorizontal)
		{
			cellSize = transform.GetComponent<UIGrid>().cellWidth;
		}
		
		// Scrolling the parent by one cell moves the needed index by one: with cell width 200,
		// parent x at -400 and start page 1, the result is 3. Vertically the sign is flipped,
		// since the content moves up as the list advances.
		int neededDisplayIndex = Mathf.RoundToInt(-transform.parent.transform.localPosition.x / cellSize) + mStartPageNumber;
		if(!isHorizontal)
			neededDisplayIndex = Mathf.RoundToInt(transform.parent.transform.localPosition.y / cellSize) + mStartPageNumber;
		
		GetMinMaxPosAndIndex( ref minPos, ref secondMinPos, ref maxPos, ref minChildIndex, ref secondMinChildIndex, ref maxChildIndex );

		if(isHorizontal)
		{
			
			// Moves the lowest cell past the highest one once it crosses the low threshold, but
			// not near either end of the list. That cell then needs to show the item seenItems
			// ahead of the needed index.
			if(minPos <= mMinPosToSwap && minChildIndex > -1 && neededDisplayIndex > 2 && neededDisplayIndex < mTotalPages)
			{
				transform.GetChild(minChildIndex).transform.localPosition =
					new Vector3(transform.GetChild(maxChildIndex).transform.localPosition.x + transform.GetComponent<UIGrid>().cellWidth, 
				                transform.GetChild(minChildIndex).transform.localPosition.y, 
				                transform.GetChild(minChildIndex).transform.localPosition.z);
				
				mSwappedObjectIndex = minChildIndex;
				mNeededDisplayIndex = neededDisplayIndex + seenItems;
			
			}
			
			// The opposite move for scrolling back: the highest cell goes before the lowest one
			// and is given the item just before the needed index.
			if(maxPos >= mMaxPosToSwap && maxChildIndex > -1 && neededDisplayIndex > 1 && neededDisplayIndex < mTotalPages - 1 )
			{
				transform.GetChild(maxChildIndex).transform.localPosition = 
					new Vector3(transform.GetChild(minChildIndex).transform.localPosition.x - transform.GetComponent<UIGrid>().cellWidth, 
					            transform.GetChild(maxChildIndex).transform.localPosition.y, 
					            transform.GetChild(maxChildIndex).transform.localPosition.z);
				mSwappedObjectIndex = maxChildIndex;
				mNeededDisplayIndex = neededDisplayIndex - 1;
			
			}
			
		}
		else
		{
			// The same checks with y flipped: the top cell moves below the bottom one.
			if(minPos >= mMinPosToSwap && minChildIndex > -1 && neededDisplayIndex > 2 && neededDisplayIndex < mTotalPages)
			{
				transform.GetChild(minChildIndex).transform.localPosition = 
					new Vector3(transform.GetChild(minChildIndex).transform.localPosition.x, 
					            transform.GetChild(maxChildIndex).transform.localPosition.y - transform.GetComponent<UIGrid>().cellHeight, 
					            transform.GetChild(minChildIndex).transform.localPosition.z);
				mSwappedObjectIndex = minChildIndex;
				mNeededDisplayIndex = neededDisplayIndex + seenItems;
				
			}
			
			if(maxPos <= mMaxPosToSwap && maxChildIndex > -1 && neededDisplayIndex > 1 && neededDisplayIndex < mTotalPages - 1)
			{
				transform.GetChild(maxChildIndex).transform.localPosition =
					new Vector3(transform.GetChild(maxChildIndex).transform.localPosition.x, 
					            transform.GetChild(minChildIndex).transform.localPosition.y + transform.GetComponent<UIGrid>().cellHeight, 
					            transform.GetChild(maxChildIndex).transform.localPosition.z);
				mSwappedObjectIndex = maxChildIndex;
				mNeededDisplayIndex = neededDisplayIndex - 1;
				
			}
			
		}
	}

	/// <summary>
	/// Scans children in hierarchy order using world positions, and returns child indices as used
	/// by GetChild. In vertical mode the sentinels are reset and the comparisons inverted, so 'min'
	/// means the highest y and 'max' the lowest. secondMinPos only takes a child's position when it
	/// lies beyond the minimum found so far at the moment that child is reached.
	/// </summary>
	void GetMinMaxPosAndIndex(ref float minPos, ref float secondMinPos, ref float maxPos, 
                              ref int minChildIndex, ref int secondMinChildIndex, ref int maxChildIndex)
	{
		int childIndex = 0;
		if(isHorizontal)
		{
		
			foreach( Transform child in transform)
			{
				if(child.transform.position.x < minPos)
				{
					minPos = child.transform.position.x;
					minChildIndex = childIndex;
				}
				if(child.transform.position.x < secondMinPos && child.transform.position.x > minPos )
				{
					secondMinPos = child.transform.position.x;
					secondMinChildIndex = childIndex;
				}
				if(child.transform.position.x > maxPos)
				{
					maxPos = child.transform.position.x;
					maxChildIndex = childIndex;
				}
				
				childIndex++;
			}
		}
		else
		{
			minPos = -10000.0f; 
			maxPos = 10000.0f; 
			secondMinPos = -10000.0f;
			foreach( Transform child in transform)
			{
				if(child.transform.position.y > minPos)
				{
					minPos = child.transform.position.y;
					minChildIndex = childIndex;
				}
				if(child.transform.position.y > secondMinPos && child.transform.position.y < minPos )
				{
					secondMinPos = child.transform.position.y;
					secondMinChildIndex = childIndex;
				}
				if(child.transform.position.y < maxPos )
				{
					maxPos = child.transform.position.y;
					maxChildIndex = childIndex;
				}
				
				childIndex++;
			}
		}
	}
	
	/// <summary>
	/// Shifts every child back by one cell, or by two on the last page, so the pool starts before
	/// the first visible item as GetFirstDisplayedIndex assumes; page 1 needs no shift. It runs
	/// once per SetupPosition call.
	/// </summary>
	void ReInitPosition()
	{
		if(mReinitPosition)
		{
			float cellSize = transform.GetComponent<UIGrid>().cellHeight;
			if(isHorizontal)
			{
				cellSize = transform.GetComponent<UIGrid>().cellWidth;
			}

			if(isHorizontal)
			{
				if(mStartPageNumber == mTotalPages)
				{
					foreach( Transform child in transform)
					{
						child.transform.localPosition = new Vector3(child.transform.localPosition.x - 2 * cellSize, child.transform.localPosition.y, child.transform.localPosition.z);
					}
				}
				else if(mStartPageNumber != 1)
				{
					foreach( Transform child in transform)
					{
						child.transform.localPosition = new Vector3(child.transform.localPosition.x - 1 * cellSize, child.transform.localPosition.y, child.transform.localPosition.z);
					}
				}
			}
			else
			{
				if(mStartPageNumber == mTotalPages)
				{
					foreach( Transform child in transform)
					{
						child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y + 2 * cellSize, child.transform.localPosition.z);
					}
				}
				else if(mStartPageNumber != 1)
				{
					foreach( Transform child in transform)
					{
						child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y + 1 * cellSize, child.transform.localPosition.z);
					}
				}
			}
			mReinitPosition = false;
		}
	}
}
