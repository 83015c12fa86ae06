/*
 * Samples animated values frame by frame across the menu, level picker and gameplay scenes. Checks
 * the ends they reach, their speed, and what a scene change or a finished effect leaves behind.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
	[Fact]
	public void LoopingTweensGoThereAndBackAgain ()
	{
		Load ("0_MainMenu");
		var scale = Sample (() => Find ("Play").transform.localScale.x, 1.1f);
		Assert.Contains (1.1f, scale);
		Assert.Contains (1f, scale);
		var swing = Sample (() => Find ("RateUs").transform.eulerAngles.z, 0.5f);
		Assert.Contains (-5f, swing);
		Assert.Contains (5f, swing);
		// The wheel starts at 5 degrees and turns backwards at 20 degrees a second, so at 2 s of
		// game time it reads 5 - 40 = -35.
		Assert.Equal (5 - 20 * Time.time, Find ("Wheel").transform.eulerAngles.z, 0);

		Load ("1_Levels");
		var down = Sample (() => Find ("Hand").transform.position.y, 1.1f);
		Assert.Contains (1.5f - 0.2f, down);
		Assert.Contains (1.5f, down);
		var right = Sample (() => Find ("Back").transform.position.x, 1.1f);
		Assert.Contains (-2.5f + 0.2f, right);
		Assert.Contains (-2.5f, right);

		PlayerPrefs.SetInt ("levelConditions", 2);
		Load ("2_GamePlay");
		var pulse = Sample (() => Find ("Arrow2.1").transform.localScale.x, 0.5f);
		Assert.Contains (0.98f, pulse);
		Assert.Contains (1f, pulse);
		var turn = Sample (() => Find ("Marker").transform.eulerAngles.y, 9);
		// -1080 is three full backward turns. It must appear before the last sample, and the final
		// value must lie in -200..0, so the turn starts over rather than stopping.
		Assert.InRange (turn.IndexOf (-1080), 0, turn.Count - 2);
		Assert.InRange (turn [turn.Count - 1], -200, 0);
	}

	[Fact]
	public void BlinkHidesAndShowsTheSpriteOverAndOver ()
	{
		Load ("1_Levels");
		var alpha = Sample (() => Find ("Hand").GetComponent<tk2dSprite> ().color.a, 2.1f);
		// Prepending a hidden frame means the check holds only if the sprite goes hidden again
		// after the first time it is fully shown.
		alpha.Insert (0, 0);
		Assert.InRange (alpha.LastIndexOf (0), alpha.IndexOf (1) + 1, alpha.Count - 1);
	}

	[Fact]
	public void ScrollMovesAtItsSpeed ()
	{
		Load ("0_MainMenu");
		Run (1);
		Assert.Equal (-3 * Time.time, Find ("Clouds").transform.position.x, 3);
	}

	[Fact]
	public void BackgroundScrollsWrapsAndPutsItsOffsetBack ()
	{
		Load ("0_MainMenu");
		var material = Find ("Background").GetComponent<Renderer> ().sharedMaterial;
		material.SetTextureOffset ("_MainTex", new Vector2 (0.3f, 0));
		Run (4.5f);
		// Starting from 0.3, the offset after 4.5 s is 0.125, so it wraps instead of growing.
		// Loading another scene resets it to 0 on the shared material.
		Assert.Equal (0.125, material.GetTextureOffset ("_MainTex").x, 3);
		Assert.Equal (50, Find ("collision").GetComponent<Renderer> ().sortingOrder);
		Assert.True (Find ("partical1").GetComponent<ParticleSystem> ().isPlaying);
		Load ("1_Levels");
		Assert.Equal (0, material.GetTextureOffset ("_MainTex").x);
	}

	[Fact]
	public void SlideTurnsItsObjectThenRemovesItself ()
	{
		Load ("0_MainMenu");
		Assert.False (SlideEffect.isSlideEffectDone);
		Run (1.1f);
		Assert.True (SlideEffect.isSlideEffectDone);
		Assert.Equal (90, Find ("Logo").transform.eulerAngles.y);
		Assert.NotNull (Find ("Logo").GetComponent<SlideEffect> ());
		Run (0.5f);
		Assert.Null (Find ("Logo").GetComponent<SlideEffect> ());
	}

	[Fact]
	public void TimeHandlerHoldsItsTextMesh ()
	{
		PlayerPrefs.SetInt ("levelConditions", 1);
		Load ("2_GamePlay");
		var handler = Find ("Timer").GetComponent<TimeHandler> ();
		var held = typeof (TimeHandler).GetField ("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (handler);
		Assert.Same (Find ("Timer").GetComponent<tk2dTextMesh> (), held);
	}
}
