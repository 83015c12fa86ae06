/*
 * Drags the crane button with a moved pointer, checking its clamped range, its snap back on
 * release and the order of the events it raises.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DragTests : GameTest
{
	[Fact]
	public void CraneButtonFollowsThePointerWithinItsRangeAndSnapsBack ()
	{
		PlayLevel (2);
		var button = Find ("CraneButton");
		var drag = button.GetComponent<Drag> ();
		var events = new List<string> ();
		drag.ActionDownEvent += () => events.Add ("down");
		drag.ActionMoveEvent += () => events.Add ("move");
		drag.ActionUpEvent += () => events.Add ("up");
		Player.Pointer = button.transform.position;
		button.SendMessage ("OnMouseDown");
		Player.Pointer.x = 0.5f;
		button.SendMessage ("OnMouseDrag");
		// A pointer at x 0.5 stops the button at 0.2, the top of its range, while -0.1 lies inside
		// the range and is followed exactly.
		Assert.Equal (0.2f, button.transform.localPosition.x);
		Player.Pointer.x = -0.1f;
		button.SendMessage ("OnMouseDrag");
		Assert.Equal (-0.1f, button.transform.localPosition.x);
		button.SendMessage ("OnMouseUp");
		Assert.Equal (0, button.transform.localPosition.x);
		Assert.Equal (new[] { "down", "move", "move", "up" }, events);
	}
}
