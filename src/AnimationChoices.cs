/// <summary>
/// Animation states a character can be set to play, from idle to injured.
/// </summary>
public enum AnimationChoices
{
	ANIMATION_IDLE,
	ANIMATION_JUNGGLING,
	ANIMATION_WIN,
	ANIMATION_DRAW,
	ANIMATION_LOSE,
	ANIMATION_RUNNING,
	ANIMATION_LEVELUP,
	ANIMATION_TAUNT,
	ANIMATION_INJURED
}
