/// <summary>
/// The four screen quadrants; SQ_MAX ends the list and equals their count, 4.
/// </summary>
public enum SCREEN_QUAD
{
	SQ_TOP_LEFT,
	SQ_TOP_RIGHT,
	SQ_BOTTOM_LEFT,
	SQ_BOTTOM_RIGHT,
	SQ_MAX
}
