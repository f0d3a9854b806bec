/*
 * Runs UtopiaMain with touches fed in by hand. The first test follows a note as it scrolls right
 * at half a unit per run second until it reaches the hit zone, then checks that a tap there hides
 * that note but not the next one. The second test builds a TabTest list of three tabs and checks
 * two things: a touch on the first header collapses its rows and moves the tabs below it up, and a
 * fresh touch opens the rows again.
 */
using UnityEngine;
using Xunit;

public class UtopiaTests
{
	/// <summary>
	/// The whole touch list is replaced with one finger, so each call sets what the next frame
	/// reads.
	/// </summary>
	static void Touch(TouchPhase phase, float x, float y) =>
		Input.touches = new[] { new Touch { fingerId = 1, position = new Vector2(x, y), tapCount = 1, phase = phase } };

	[Fact]
	public void NotesScrollAndATapInTheHitZoneHidesTheNote()
	{
		Stage.Begin();
		new GameObject("Main").AddComponent<UtopiaMain>();
		new GameObject("Music").AddComponent<Music>();
		Player.Frame();
		GameObject note = GameObject.Find("note0"), next = GameObject.Find("note1");
		float x = note.transform.position.x;

		Player.Run(0.5f);
		// Half a second moves the note 0.25 to the right.
		Assert.Equal(x + 0.25f, note.transform.position.x, 3);
		Assert.True(Stage.RunUntil(() => note.transform.position.x >= 0.8f, 5));
		Assert.InRange(note.transform.position.y, 0.72f, 0.78f);
		Touch(TouchPhase.Began, 400, 600);
		Player.Frame();
		Touch(TouchPhase.Moved, 400, 600);
		Player.Frame();

		Assert.False(note.activeSelf);
		Assert.True(next.activeSelf);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ListBoxStacksOpenTabsAndMovesThemWhenATabCloses()
	{
		Stage.Begin();
		new GameObject("Main").AddComponent<UtopiaMain>();
		var host = new GameObject("Tabs");
		host.transform.position = new Vector3(0.25f, 0.1f, 0.0f);
		host.transform.localScale = new Vector3(0.5f, 0.1f, 1.0f);
		var tabs = host.AddComponent<TabTest>();
		tabs.tabname = "Tab";
		tabs.mName = "List";
		Player.Frame();
		Transform list = host.transform.GetChild(0);
		float[] TabYs() => new[] { list.GetChild(0).localPosition.y, list.GetChild(1).localPosition.y, list.GetChild(2).localPosition.y };

		// Each tab is one unit with three rows of one unit hanging under it.
		Assert.Equal(new[] { 0.0f, -4.0f, -8.0f }, TabYs());
		Assert.Equal(0.85f, list.GetChild(0).position.y, 4);

		// A touch on the first header (its centre, in pixels) closes it; a second touch opens it again.
		Touch(TouchPhase.Began, 0.5f * Screen.width, 0.85f * Screen.height);
		Player.Frame();
		Assert.False(list.GetChild(0).GetChild(0).gameObject.activeSelf);
		// Closing the first tab hides its three rows, so each tab below moves up three units: -4
		// becomes -1 and -8 becomes -5.
		Assert.Equal(new[] { 0.0f, -1.0f, -5.0f }, TabYs());
		// An Ended touch comes before the next Began, so the second press counts as a new tap.
		Touch(TouchPhase.Ended, 0.5f * Screen.width, 0.85f * Screen.height);
		Player.Frame();
		Touch(TouchPhase.Began, 0.5f * Screen.width, 0.85f * Screen.height);
		Player.Frame();
		Assert.Equal(new[] { 0.0f, -4.0f, -8.0f }, TabYs());
		Assert.Empty(Player.Errors);
	}
}
