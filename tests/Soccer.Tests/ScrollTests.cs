using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Prefab;

public class ScrollTests
{
	[Fact]
	public void TheCellThatScrollsOutMovesToTheOtherEndUntilTheDataEnds()
	{
		Stage.Begin();
		Scene.Build();
		// Four cells 100 apart in a grid, in the panel that is dragged; two items are in sight.
		var panel = new GameObject("Panel");
		var grid = Child<UIGrid>(panel, "UIGridNews_Horizontal");
		grid.cellWidth = 100;
		for (int i = 0; i < 4; i++)
			Child(grid.gameObject, "Cell" + i);
		grid.Reposition();
		var scroll = grid.gameObject.AddComponent<UIInfiniteScroll>();
		scroll.isHorizontal = true;
		scroll.seenItems = 2;
		scroll.totalItems = 10;
		// What Update does once the headlines are built (Main has none here).
		scroll.SetupPosition(1);
		scroll.Init();
		Assert.Equal((1, 4), (scroll.GetFirstDisplayedIndex(), scroll.GetLastDisplayedIndex()));   // the four cells hold items 1 to 4
		void ScrollTo(float x) { panel.transform.localPosition = new Vector3(x, 0, 0); Player.Frame(); }

		ScrollTo(-100);
		Assert.Null(scroll.GetSwappedObject());
		// Item 3 is first in sight: the first cell goes after the last one, for item 5.
		ScrollTo(-200);
		Assert.Equal(("Cell0", 5, 400f), (scroll.GetSwappedObject().name, scroll.GetNewDisplayIndex(), grid.transform.GetChild(0).localPosition.x));
		// Back to item 2: the last cell goes before the first one again, for item 1.
		ScrollTo(-100);
		Assert.Equal(("Cell0", 1, 0f), (scroll.GetSwappedObject().name, scroll.GetNewDisplayIndex(), grid.transform.GetChild(0).localPosition.x));

		// On to the end of the ten items: no cell is asked for past item 10.
		var asked = new List<int>();
		for (int x = -200; x >= -900; x -= 100)
		{
			ScrollTo(x);
			asked.Add(scroll.GetNewDisplayIndex());
		}
		Assert.Equal(new[] { 5, 6, 7, 8, 9, 10, -1, -1 }, asked);

		// Started on page 3, the cells shift back one and hold items 2 to 5.
		scroll.SetupPosition(3);
		Assert.Equal((2, 5), (scroll.GetFirstDisplayedIndex(), scroll.GetLastDisplayedIndex()));
	}
}
