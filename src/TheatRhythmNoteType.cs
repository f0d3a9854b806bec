/// <summary>
/// One rhythm note, given by the type it starts and ends with, how long it is held and the time
/// until the next note; the note types are tap, four directions, four diagonals, hold, and NONE
/// last.
/// </summary>
public struct TheatRhythmNote
{
	public TheatRhythmNoteType mStartType;
	public TheatRhythmNoteType mEndType;
	public float mHoldTime;
	public float mTimeTilNext;
}

public enum TheatRhythmNoteType
{
	THEATRHYTHM_NOTE_TAP,
	THEATRHYTHM_NOTE_UP,
	THEATRHYTHM_NOTE_DOWN,
	THEATRHYTHM_NOTE_LEFT,
	THEATRHYTHM_NOTE_RIGHT,
	THEATRHYTHM_NOTE_UP_LEFT,
	THEATRHYTHM_NOTE_UP_RIGHT,
	THEATRHYTHM_NOTE_DOWN_LEFT,
	THEATRHYTHM_NOTE_DOWN_RIGHT,
	THEATRHYTHM_NOTE_HOLD,
	THEATRHYTHM_NOTE_NONE
}
