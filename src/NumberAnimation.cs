using UnityEngine;

/// <summary>
/// Shows the juggling count on the UILabel of its object or of a child. AnimateNumberUp counts the
/// shown number up by one a frame to the new count, written with at least the given number of
/// digits (2 shows 7 as "07"); a count below the shown one (a new run) starts again from 0.
/// </summary>
public class NumberAnimation : MonoBehaviour {

	private UILabel		mLabel;
	private int			mShownNumber;
	private int			mTargetNumber;
	private int			mDigits;
	
	void Awake ()
	{
		mLabel = gameObject.GetComponentInChildren<UILabel>();
	}
	
	void Update ()
	{
		if(mShownNumber < mTargetNumber)
		{
			mShownNumber++;
			ShowNumber();
		}
	}
	
	public void AnimateNumberUp(int number, int digits)
	{
		if(number < mShownNumber)
			mShownNumber = 0;
		mTargetNumber = number;
		mDigits = digits;
		SetActiveDigit(true);
		ShowNumber();
	}
	
	/// <summary>
	/// Shows or hides the label's object; the count is kept.
	/// </summary>
	public void SetActiveDigit(bool active)
	{
		if(mLabel != null)
			mLabel.gameObject.SetActive(active);
	}
	
	private void ShowNumber()
	{
		if(mLabel != null)
			mLabel.text = mShownNumber.ToString().PadLeft(mDigits, '0');
	}
}
