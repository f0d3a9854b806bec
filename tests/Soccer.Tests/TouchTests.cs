using UnityEngine;
using Xunit;
using static UtopiaTouchDirection;
using static UtopiaTouchStatus;

public class TouchTests
{
	static Vector2 last;

	/// <summary>One frame with the finger at (x, y) in this phase, then what the input manager made of it.</summary>
	static UtopiaTouchData Touch(TouchPhase phase, float x, float y, int taps = 1)
	{
		var at = new Vector2(x, y);
		Input.touches = new[] { new Touch { fingerId = 3, position = at, deltaPosition = phase == TouchPhase.Began ? new Vector2(0, 0) : at - last, tapCount = taps, phase = phase } };
		last = at;
		Player.Frame();
		return GameObject.Find("Main").GetComponent<UtopiaMain>().GetInputManager().GetTouchData(0);
	}

	[Fact]
	public void TouchesAreToldApartByMovementFramesAndTaps()
	{
		Stage.Begin();
		new GameObject("Main").AddComponent<UtopiaMain>();

		// A finger at rest or barely moving is tapped from its first frame, stays a tap for two frames, then is held.
		Assert.True(Touch(TouchPhase.Began, 100, 100).IsTapped());
		Assert.Equal(TOUCH_STATUS_TAP, Touch(TouchPhase.Stationary, 100, 100).GetTouchStatus());
		Assert.Equal(TOUCH_STATUS_TAP, Touch(TouchPhase.Moved, 101, 101).GetTouchStatus());
		Assert.Equal(TOUCH_STATUS_HOLD, Touch(TouchPhase.Stationary, 101, 101).GetTouchStatus());
		Touch(TouchPhase.Ended, 102, 102);
		Assert.Equal(0, GameObject.Find("Main").GetComponent<UtopiaMain>().GetInputManager().GetNumOfCurrentTouchIndex());
		Assert.False(Touch(TouchPhase.Ended, 102, 102).IsTapped());

		// The second tap of a double tap.
		Touch(TouchPhase.Began, 100, 100, 2);
		Assert.True(Touch(TouchPhase.Moved, 100, 100, 2).IsDoubleTapped());
		Touch(TouchPhase.Ended, 100, 100, 2);

		// Moving in the first five frames is a flick, later a swipe.
		Touch(TouchPhase.Began, 100, 100);
		for (int frame = 1; frame < 5; frame++)
			Assert.Equal(TOUCH_STATUS_FLICK, Touch(TouchPhase.Moved, 100 + 10 * frame, 100).GetTouchStatus());
		Assert.Equal(TOUCH_STATUS_SWIPE, Touch(TouchPhase.Moved, 150, 100).GetTouchStatus());
		Assert.Empty(Player.Errors);
	}

	[Theory]
	[InlineData(20, 0, TOUCH_DIRECTION_RIGHT, TOUCH_DIRECTION_RIGHT)]
	[InlineData(20, 15, TOUCH_DIRECTION_RIGHT, TOUCH_DIRECTION_UP_RIGHT)]
	[InlineData(15, 20, TOUCH_DIRECTION_UP, TOUCH_DIRECTION_UP_RIGHT)]
	[InlineData(15, -20, TOUCH_DIRECTION_DOWN, TOUCH_DIRECTION_DOWN_RIGHT)]
	[InlineData(0, -20, TOUCH_DIRECTION_DOWN, TOUCH_DIRECTION_DOWN)]
	[InlineData(-15, -20, TOUCH_DIRECTION_DOWN, TOUCH_DIRECTION_DOWN_LEFT)]
	[InlineData(-20, -15, TOUCH_DIRECTION_LEFT, TOUCH_DIRECTION_DOWN_LEFT)]
	[InlineData(-20, 0, TOUCH_DIRECTION_LEFT, TOUCH_DIRECTION_LEFT)]
	[InlineData(-15, 20, TOUCH_DIRECTION_UP, TOUCH_DIRECTION_UP_LEFT)]
	public void AMoveGetsTheNearestOfFourAndOfEightDirections(float dx, float dy, UtopiaTouchDirection four, UtopiaTouchDirection eight)
	{
		Stage.Begin();
		new GameObject("Main").AddComponent<UtopiaMain>();
		Touch(TouchPhase.Began, 200, 200);
		var touch = Touch(TouchPhase.Moved, 200 + dx, 200 + dy);
		Assert.Equal((four, eight), (touch.GetTouchFourDirection(), touch.GetTouchEightDirection()));
	}
}
