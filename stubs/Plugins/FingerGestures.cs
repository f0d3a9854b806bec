// Stand-in for FingerGestures (the touch gesture plug-in): the swipe event, raised by the start or a test as the touch screen would.
using UnityEngine;

public static class FingerGestures
{
	public enum SwipeDirection { UP, DOWN, LEFT, RIGHT }

	public delegate void SwipeEventHandler(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);

	public static event SwipeEventHandler OnFingerSwipe;

	public static void RaiseSwipe(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity)
	{
		if (OnFingerSwipe != null) OnFingerSwipe(fingerIndex, startPos, direction, velocity);
	}
}
