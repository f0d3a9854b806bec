/*
 * Creates a row of notes under one root, moves that root rightward every frame and hides a note
 * when a tap lands while it sits inside a fixed hit window.
 */
using UnityEngine;

public class TheatRhythmNoteCollections
{
	GameObject mRoot;
	UtopiaUIImage[] mNote;
	int mTotalNotes;
	float mMoveSpeed;
	public TheatRhythmNoteCollections(int totalNotes, Texture2D noteTexture, int layer)
	{
		mMoveSpeed = 0.5f;
		mTotalNotes = totalNotes;
		mRoot = new GameObject("NotesCollection");
		mNote = new UtopiaUIImage[mTotalNotes];
	
		Vector3 pos = new Vector3(0.0f, 0.2f, 1.0f);
		Vector3 size = new Vector3(0.1f, 0.1f, 1.0f);
		
		for(int i = 0; i < totalNotes; ++i)
		{
			// Each note steps left of the previous one by 0.15 to 0.35, so the first lands between
			// x -0.35 and -0.15.
			pos.x -= Random.Range(0.15f, 0.35f);
			mNote[i] = new UtopiaUIImage("note" + i, noteTexture, pos, size, layer);
			mNote[i].GetObject().transform.parent = mRoot.transform;
		}
	}
	
	///<summary>
	/// Updates the input.
	/// </summary>
	void UpdateInput()
	{
		// Requires a scene object named Main carrying UtopiaMain; it is looked up on every call.
		UtopiaInputManager input = GameObject.Find("Main").GetComponent<UtopiaMain>().GetInputManager();
		bool bPress = false;
		
		for(int j = 0; j < input.GetNumOfCurrentTouchIndex(); ++j)
		{
			bool bFound = false;
			int index = -1;
			
			for(int i = 0; i < mTotalNotes; ++i)
			{
                if (mNote[i].GetObject().transform.position.x >= 0.8f && mNote[i].GetObject().transform.position.x <= 0.9f)
                {
                    if (mNote[i].GetObject().transform.position.y >= 0.72f && mNote[i].GetObject().transform.position.y <= 0.78f)
                    {
					    if( input.GetTouchData(j).IsTapped() || input.GetTouchData(j).IsDoubleTapped())
					    {
						    bFound = true;
						    // A note at world (0.85, 0.75) hit by a tap is deactivated; break
						    // stops at one note per touch.
						    mNote[i].GetObject().active = false;
						    break;
					    }
                    }
				}
			}
		}
	}
	
	public void Update()
	{
		mRoot.transform.position = UtopiaHelper.AddVector(mRoot.transform.position, Time.deltaTime * mMoveSpeed, 0.0f, 0.0f);
		UpdateInput();
	}
}
