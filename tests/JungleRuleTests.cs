/*
 * Checks the jungle scene's rules one at a time, each test starting from a fresh level through
 * Load. The tests then drive the scene with touches, messages and direct writes to GameManager
 * fields. The part tests read pointer as the current step and ct as the count within it. They use
 * the 35 pieces in Scene.parts, where piece i pairs with the object named "spot" + i. The drop
 * tests hold the mouse without letting go, so only the loss of the Drag component shows that a
 * drop was taken.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Harness;

/// <summary>
/// The rules that the jungle stages rest on.
/// </summary>
public class JungleRuleTests
{
	[Fact]
	public void APlacedPairCannotCountTwice ()
	{
		Load (2);
		Touch ("L1 (1)", "spot0");
		Assert.Equal (1, Game.ct);
		Assert.False (Get<BoxCollider> ("L1 (1)").enabled || Get<BoxCollider> ("spot0").enabled);
		Assert.False (Get<SpriteRenderer> ("L1 (1)").enabled);
		Assert.True (Get<SpriteRenderer> ("spot0").enabled);
		// With both colliders off, the same touch again must leave ct at 1 and the pointer on step
		// 1.
		Touch ("L1 (1)", "spot0");
		Assert.Equal (1, Game.ct);
		Assert.Equal (1, Game.pointer);
	}

	[Fact]
	public void EachHouseStepMovesOnAtItsOwnCount ()
	{
		Load (2);
		List<int> steps = new List<int> ();
		while (Game.pointer != 0) {
			// Only pieces that are shown and still have their collider on belong to the current
			// step, since a placed piece has it turned off.
			int[] shown = Enumerable.Range (0, 35).Where (i => Scene.parts [i].activeSelf && Scene.parts [i].GetComponent<BoxCollider> ().enabled).ToArray ();
			int pointer = Game.pointer;
			foreach (int i in shown) {
				// The pointer must not move until the step's last piece is placed, so a step's
				// size is the number of pieces shown at its start.
				Assert.Equal (pointer, Game.pointer);
				Touch (Scene.parts [i].name, "spot" + i);
			}
			steps.Add (shown.Length);
			// After a step ct is back at 0, except at step 9, where the three placed pieces stay
			// counted.
			Assert.Equal (pointer == 9 ? 3 : 0, Game.ct);
			if (pointer == 9) {
				// The decor step shows the bolt button and leaves the pointer for the first bolts to
				// move on, as the seventeenth bolt does.
				Assert.Equal (9, Game.pointer);
				Assert.True (Scene.boltbtn.activeSelf);
				Send ("JungleScene", "attach_bolts");
				// The test moves the pointer and clears ct by hand in place of hammering the
				// bolts, then shows step 10.
				Game.pointer = 10;
				Game.ct = 0;
				Scene.Active_blocks ();
			} else {
				Assert.NotEqual (pointer, Game.pointer);
			}
		}
		// The sizes add up to 35, one per piece: 2×7 + 4 + 3 = 21 pieces up to step 9, so step 10
		// starts at parts[21].
		Assert.Equal (new[] { 2, 2, 2, 2, 2, 2, 2, 4, 3, 2, 2, 2, 3, 5 }, steps);
		Assert.NotNull (Get<Drag> ("Hammer"));
		Assert.True (Interactable (Scene.boltbtn));
	}

	[Fact]
	public void ActiveBlocksShowsEveryPartOnceAndAnyOtherPointerBringsTheBoltButton ()
	{
		Load (2);
		// Straight after a load only parts 0 and 5 are shown, the two pieces of step 1.
		Assert.Equal (new[] { 0, 5 }, Enumerable.Range (0, 35).Where (i => Scene.parts [i].activeSelf));
		for (int pointer = 2; pointer <= 14; pointer++) {
			int before = Scene.parts.Count (p => p.activeSelf);
			Game.pointer = pointer;
			Scene.Active_blocks ();
			// Each pointer from 2 to 14 must add two to five pieces and leave the pointer as set,
			// so together with step 1 every piece is shown.
			Assert.InRange (Scene.parts.Count (p => p.activeSelf) - before, 2, 5);
			Assert.Equal (pointer, Game.pointer);
		}
		Assert.All (Scene.parts, part => Assert.True (part.activeSelf));
		foreach (int pointer in new[] { 1, 15, 0 }) {
			// The button is switched off first, so each of the pointers 1, 15 and 0 must itself
			// reset the pointer to 0 and make the button clickable.
			Scene.boltbtn.GetComponent<Button> ().interactable = false;
			Game.pointer = pointer;
			Scene.Active_blocks ();
			Assert.Equal (0, Game.pointer);
			Assert.True (Interactable (Scene.boltbtn));
		}
	}

	[Fact]
	public void NextOpensEachStageByLevelAndLeavesPastTheLast ()
	{
		Load (2);
		Send ("JungleScene", "nextBtn");
		Assert.Equal (3, Game.level);
		Assert.True (Scene.cr.activeSelf);
		Send ("JungleScene", "nextBtn");
		Assert.Equal (4, Game.level);
		Wait (6);
		Assert.Equal (41.2f, Go ("saw").transform.localPosition.x, 1);
		Send ("JungleScene", "nextBtn");
		Assert.Equal (5, Game.level);
		// house is cleared so that the press from level 5 is seen setting it again.
		Game.house = false;
		Send ("JungleScene", "nextBtn");
		Assert.Equal (6, Game.level);
		Assert.True (Game.house);
		Assert.False (Interactable (Scene.btn3));
		// At level 6 a press keeps the level at 6, and five seconds later the crane button shows.
		Send ("JungleScene", "nextBtn");
		Assert.Equal (6, Game.level);
		Wait (5);
		Assert.True (Scene.cranebtn.activeSelf);
		Game.level = 7;
		Send ("JungleScene", "nextBtn");
		Assert.NotNull (GameObject.Find ("Menu"));
	}

	/// <summary>
	/// Each pair of cases sits just inside a bound and on it, for example nut1 at x -1.99 counts
	/// and at -2 does not, so the bounds are strict.
	/// </summary>
	[Theory]
	[InlineData (1, "nut1", -1.99f, -2, true)]
	[InlineData (1, "nut1", -2, -2, false)]
	[InlineData (1, "nut1", 0, -1.64f, false)]
	[InlineData (2, "Cow", 5.04f, 0, true)]
	[InlineData (2, "Cow", 5.05f, 0, false)]
	[InlineData (2, "Cow", 2, 0.83f, false)]
	[InlineData (2, "seeds", 0, -0.02f, true)]
	[InlineData (2, "seeds", 0, -0.01f, false)]
	[InlineData (2, "saw", -2.22f, 2, true)]
	[InlineData (2, "saw", -2.2f, 2, false)]
	public void ADropCountsInsideItsRectangleAndNotOnItsEdge (int level, string name, float x, float y, bool dropped)
	{
		Load (level);
		// The object is switched on first, so the drop is tried even where the level starts with
		// it hidden.
		Go (name).SetActive (true);
		Hold (name, x, y);
		Assert.Equal (dropped, Get<Drag> (name) == null);
	}
}
