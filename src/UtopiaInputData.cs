/// <summary>
/// Flags for which touch gestures are active: tap, hold, drag, swipe and flick, including
/// two-finger tap and hold.
/// </summary>
public struct UtopiaInputData
{
	public bool mIsTapped;
	public bool mIsTwoFingersTapped;
	public bool mIsHeld;
	public bool mIsTwoFingersHeld;
	public bool mIsDragged;
	public bool mIsSwiped;
	public bool mIsFlicked;
}
