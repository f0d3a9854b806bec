/*
 * Handicap stepper for friend bets: ClickedUp and ClickedDown move the value in 0.25 steps between
 * 0.25 and 4.0 and write it to TargetLabel, and getCurrentHandicap returns it.
 */
using UnityEngine;

public class MainSchedule_BettingHandicapOdds : MonoBehaviour {

	private float mMaxOdds;
	private float mMinOdds;
	private float mOdds;
	public UILabel TargetLabel;

	// Use this for initialization
	void Start () {
		mMaxOdds = 4.0f;
		mMinOdds = 0.25f;
		mOdds = 0.25f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ClickedUp () {
		if ( mOdds < mMaxOdds ) {
			mOdds += 0.25f;
		}
		TargetLabel.text = mOdds.ToString ();
	}
	
	void ClickedDown () {
		if ( mOdds > mMinOdds ) {
			mOdds -= 0.25f;
		}
		TargetLabel.text = mOdds.ToString ();
	}

	public float getCurrentHandicap()
	{
		return this.mOdds;
	}

	/// <summary>
	/// Sets the value without clamping it or updating the label.
	/// </summary>
	public void setCurrentHandicap(float _odds)
	{
		this.mOdds = _odds;
	}
}
