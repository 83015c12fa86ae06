/*
 * Checks what reaching the delivery point does: on level one a win and an unlock, and on later
 * levels a wall preview followed by the crane stage.
 */
using UnityEngine;
using Xunit;

public class DeliveryTests : GameTest
{
	[Fact]
	public void DeliveringOnLevelOneWinsAndUnlocksLevelTwo ()
	{
		Drive (1, unlocked: 1);
		Deliver ();
		// The clock read right after delivery must match the one read a second later, so delivery
		// stops the countdown.
		string clock = Clock;
		Run (1);
		AssertAt ("LevelComplete", 0, 0);
		Assert.Equal (clock, Clock);
		Assert.True (GameManager.Instance.win);
		Assert.Equal (2, Level);
	}

	[Fact]
	public void ReplayingAnOlderLevelUnlocksNothing ()
	{
		Drive (1, unlocked: 3);
		Deliver ();
		Assert.Equal (3, Level);
	}

	[Fact]
	public void DeliveryAfterTimeRanOutDoesNotWin ()
	{
		Drive (1, unlocked: 1);
		// Level one's clock starts near 01:19, so 80 s empties it before the delivery arrives.
		Run (80);
		Deliver ();
		Assert.False (GameManager.Instance.win);
		Assert.Equal (1, Level);
	}

	[Theory]
	[InlineData (3, "LPlay3", "Arrow3.2")]
	[InlineData (5, "Cam1", "Arrow5.3")]
	[InlineData (6, "Cam2", "Arrow6.2")]
	[InlineData (8, "Cam4", "Arrow8.3")]
	public void DeliveryShowsTheWallThenStartsTheCraneStage (int level, string stageObject, string arrow)
	{
		Drive (level);
		Deliver ();
		Assert.True (Find ("Wall").activeSelf);
		Assert.True (Kinematic ("Crane"));
		// At 3.1 s the crane stage is not up yet. By 3.3 s the wall is gone and the crane, stage
		// props and arrow are shown, with the ball held kinematic and its collision script off.
		Run (3.1f);
		Assert.False (Find ("Broker_Crane").activeSelf);
		Run (0.2f);
		Assert.False (Find ("Wall").activeSelf);
		Assert.True (Find ("Broker_Crane").activeSelf);
		Assert.True (Find (stageObject).activeSelf);
		Assert.True (Shown (arrow));
		Assert.Equal (605.2, Find ("DeliveryPoint").transform.localPosition.x, 3);
		Assert.Equal (644.4, Find ("Crane").transform.localPosition.x, 3);
		Assert.True (Kinematic ("Ball"));
		Assert.False (Find ("Ball").GetComponent<CollisionScript> ().enabled);
	}

	[Fact]
	public void DeliveryOnLevelSevenStartsTheCraneStageAtOnce ()
	{
		Drive (7);
		Deliver ();
		Assert.False (Find ("Wall").activeSelf);
		Assert.True (Find ("Broker_Crane").activeSelf);
		Assert.True (Find ("Cam3").activeSelf);
		Assert.Equal (133.35, Find ("Broker_Crane").transform.localPosition.x, 3);
	}
}
