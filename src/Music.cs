/*
 * Builds a rhythm-game screen: Start creates a hit bar and a collection of ten tap notes on this
 * object's layer, and Update moves that collection each frame.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	TheatRhythmHitBar mMusicBar;
	TheatRhythmNote[] mMusicNote;
	TheatRhythmNoteCollections mMusicNoteCollections;
	int mTotalNotes;
	public Texture2D mBackgroundTexture, mHitBarTexture,mTapNoteTexture;

	void SetNotes ()
	{
		mMusicNote[0].mStartType = TheatRhythmNoteType.THEATRHYTHM_NOTE_TAP;
		mMusicNote[0].mEndType = TheatRhythmNoteType.THEATRHYTHM_NOTE_NONE;
		mMusicNote[0].mHoldTime = 0.0f;
		mMusicNote[0].mTimeTilNext = 0.1f;
	}

	void Start ()
	{
        mTotalNotes = 10;
		mMusicNote = new TheatRhythmNote[mTotalNotes];
		mMusicBar = new TheatRhythmHitBar(mBackgroundTexture, mHitBarTexture, gameObject.layer);
		// Runs after the array is allocated, because SetNotes writes into slot 0.
		SetNotes ();
		mMusicNoteCollections = new TheatRhythmNoteCollections(mTotalNotes, mTapNoteTexture, gameObject.layer);
	}
	
 	// Update is called once per frame
	void Update ()
	{
		mMusicNoteCollections.Update();
	}
}
