/// <summary>
/// Stages of a touch gesture: begin, then tap, double tap, hold, swipe or flick, and none.
/// </summary>
public enum UtopiaTouchStatus
{
	TOUCH_STATUS_BEGIN,
	TOUCH_STATUS_TAP,
	TOUCH_STATUS_DOUBLE_TAP,
	TOUCH_STATUS_HOLD,
	TOUCH_STATUS_SWIPE,
	TOUCH_STATUS_FLICK,
	TOUCH_STATUS_NONE
}
