/*
 * Plays each stage of the jungle scene as the player would. A later stage is reached by setting
 * GameManager.level to the level below it and pressing nextBtn. Time moves only through PlayerLoop
 * frames, so a test either waits a fixed number of seconds or polls a condition through WaitUntil
 * within a time budget. Helpers bundle the repeated actions (a cut, placing the shown parts, one
 * bolt, a loader pass). Each helper checks the effect of its action before the next one starts, so
 * a failure points at the step that broke.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// Each stage of the jungle scene, run from a fresh level 2 as the player runs it.
/// </summary>
public class JungleStageTests
{
	/// <summary>
	/// Runs frames until the condition holds, for at most the given seconds.
	/// </summary>
	static void WaitUntil (Func<bool> condition, float seconds)
	{
		// The frame budget is seconds divided by the frame time; for example, 30 s at a 0.02 s
		// frame gives 1500 frames. The condition is checked before each frame, so a condition that
		// already holds costs no frame.
		for (int frames = (int)(seconds / Time.deltaTime); frames > 0 && !condition (); frames--) {
			PlayerLoop.Frame ();
		}
		// The condition is checked once more after the loop, so a timeout fails here with the
		// budget in the message and the caller does not go on.
		Assert.True (condition (), "not reached in " + seconds + " s");
	}

	static void ToTheAnimals ()
	{
		Load (2);
		// modownWrk is the press on the drive button, and the trolley runs until move_troly clears
		// at the animals.
		Send ("JungleScene", "modownWrk");
		WaitUntil (() => !Game.move_troly, 30);
	}

	static void LoadTheAnimals ()
	{
		ToTheAnimals ();
		// Each drop at (2, 0) lands on the loader and adds one to counter.
		Drop ("Cow", 2, 0);
		Drop ("Cow2", 2, 0);
		Drop ("horse2", 2, 0);
	}

	[Fact]
	public void StartSetsTheFirstValuesHidesTheLaterPartsAndBlinks ()
	{
		Load (2);
		Assert.Equal (new[] { 2, 1, 1, 1, 1, 0, 0 }, new[] { Game.level, Game.pointer, Game.noOfmud, Game.check_s, Game.cut, Game.counter, Game.seedno });
		Assert.True (Game.flag1 && Game.flag2 && Game.fg && Game.pos_mal && Game.tree1 && Game.house && Game.is_mud && Game.roll);
		Assert.False (Game.fg3 || Game.stamp || Game.tree2);
		foreach (GameObject go in new[] { Scene.btn2, Scene.btn3, Scene.cr, Scene.water_bottle, Scene.seed_packet }.Concat (Scene.seeds)) {
			Assert.False (go.activeSelf, go.name);
		}
		int blinks = 0;
		for (int i = 0; i < 45; i++) {
			// Only changes from open to closed eyes are counted, so a closed spell lasting several
			// frames counts once.
			bool open = !Scene.closeEyes.activeSelf;
			PlayerLoop.Frame ();
			if (open && Scene.closeEyes.activeSelf) {
				blinks++;
			}
		}
		Assert.Equal (3, blinks);
	}

	[Fact]
	public void TheTrolleyDrivesWhileHeldAndStopsAtTheAnimals ()
	{
		Load (2);
		Transform background = Go ("Junglebg").transform;
		Send ("JungleScene", "modownWrk");
		float x = background.localPosition.x;
		Wait (1);
		Assert.True (background.localPosition.x > x);
		Assert.NotEqual (0, Scene.t1.transform.eulerAngles.z);
		// After the release (moUPWrk) the background must stay put for a second and the trolley
		// sound must be off.
		Send ("JungleScene", "moUPWrk");
		x = background.localPosition.x;
		Wait (1);
		Assert.Equal (x, background.localPosition.x);
		Assert.False (Get<AudioSource> ("trollerS").isPlaying);

		Send ("JungleScene", "modownWrk");
		WaitUntil (() => !Game.move_troly, 30);
		// The drive must end with the background between x -73 and -72.6.
		Assert.InRange (background.localPosition.x, -73, -72.6f);
		Assert.False (Scene.btn1.activeSelf);
		Assert.True (Scene.btn2.activeSelf);
		Assert.False (Game.fg);
		// A changed scale on cow1 half a second later shows that the animals are animated after
		// the stop.
		float scale = Scene.cow1.transform.localScale.x;
		Wait (0.5f);
		Assert.NotEqual (scale, Scene.cow1.transform.localScale.x);
	}

	[Fact]
	public void TheAnimalsGoOnTheLoaderAndTheTrolleyTakesThemOnlyWhenAllThreeAreOn ()
	{
		ToTheAnimals ();
		Drop ("Cow", 2, 0);
		Drop ("Cow2", 2, 0);
		Wait (1);
		Assert.Same (Go ("Loader").transform, Scene.cow1.transform.parent);
		Assert.Equal (1.5f, Scene.cow1.transform.position.x, 2);
		Assert.Equal (2, Game.counter);
		// With only two animals on, modownWrk1 must not start the trolley; all three are needed.
		Send ("JungleScene", "modownWrk1");
		Assert.False (Game.move_troly);
		Drop ("horse2", 2, 0);
		Assert.Equal (3, Game.counter);
		Assert.False (Game.pos_mal);

		Send ("JungleScene", "modownWrk1");
		Assert.True (Game.move_troly);
		WaitUntil (() => !Game.move_troly, 30);
		// The background must end above x -59.2, a stop other than the one at the animals.
		Assert.True (Go ("Junglebg").transform.localPosition.x > -59.2f);
		Wait (0.5f);
		// Each animal is draggable again after the drive, ready to be set down.
		foreach (GameObject animal in new[] { Scene.cow1, Scene.cow2, Scene.horse }) {
			Assert.NotNull (animal.GetComponent<Drag> ());
			Assert.True (animal.GetComponent<BoxCollider> ().enabled);
		}
		Assert.False (Game.flag1);
		Assert.True (Scene.btn3.activeSelf);
		Assert.False (Scene.btn2.activeSelf);
	}

	[Fact]
	public void TheAnimalsAreSetDownAndTheLoaderDrivesOffWhenAllAreDown ()
	{
		LoadTheAnimals ();
		Send ("JungleScene", "modownWrk1");
		WaitUntil (() => !Game.move_troly, 30);
		Wait (0.5f);
		// A drop at (0.6, 0) sets an animal on the ground and takes one off counter.
		Drop ("Cow", 0.6f, 0);
		Drop ("Cow2", 0.6f, 0);
		Assert.Same (Go ("ground").transform, Scene.cow2.transform.parent);
		Assert.Equal (1, Game.counter);
		// With one animal still on, the loader must stay put for a second; it drives off only once
		// counter reaches 0.
		float x = Go ("Loader").transform.position.x;
		Wait (1);
		Assert.Equal (x, Go ("Loader").transform.position.x);
		Drop ("horse2", 0.6f, 0);
		Assert.Equal (0, Game.counter);
		Wait (1);
		Assert.True (Go ("Loader").transform.position.x < x);
		Wait (4);
		Assert.True (Get<AudioSource> ("animal_tip").isPlaying);
		Assert.True (Get<AudioSource> ("cow_moo").isPlaying);
	}

	[Fact]
	public void TheGardenIsSownAndWatered ()
	{
		Load (2);
		Send ("JungleScene", "nextBtn");
		Assert.Equal (3, Game.level);
		Assert.True (Scene.cr.activeSelf);
		Assert.False (Interactable (Scene.btn3));
		// The seed packet must still be hidden at 5.5 s and shown by 6.1 s.
		Wait (5.5f);
		Assert.False (Scene.seed_packet.activeSelf);
		Wait (0.6f);
		Assert.True (Scene.seed_packet.activeSelf);
		// The object's name ends in a space and must be given exactly so.
		Assert.True (Get<AudioSource> ("Gardening_tip ").isPlaying);

		// A single drop of the packet sows all seven seeds over time, and the water bottle shows
		// once they are all out.
		Drop ("seeds", 0, -1);
		WaitUntil (() => Scene.water_bottle.activeSelf, 30);
		Assert.Equal (7, Game.seedno);
		Assert.All (Scene.seeds, seed => Assert.True (seed.activeSelf));
		Assert.False (Scene.seed_packet.activeSelf);

		// Watering must grow every flower to full scale and turn btn3 on.
		Drop ("tool", 0, -1);
		WaitUntil (() => Interactable (Scene.btn3), 15);
		Wait (1);
		Assert.All (Scene.flowers, flower => Assert.Equal (1, flower.transform.localScale.x, 3));
		Assert.True (Get<ParticleSystem> ("Gud7").isPlaying);
	}

	/// <summary>
	/// One cut: the saw is dragged into the current cut's rectangle, and iTween's oncomplete gives
	/// it its Drag back.
	/// </summary>
	static void Cut (float x, float y)
	{
		int cut = Game.cut;
		Hold ("saw", x, y);
		// Drag is gone at once, before any frame runs, which shows that the drop into the
		// rectangle was taken.
		Assert.Null (Get<Drag> ("saw"));
		WaitUntil (() => Game.cut == cut + 1, 6);
	}

	[Fact]
	public void TheTreesAreCutAndTheLogsLoaded ()
	{
		Load (2);
		// With level set to 3, one press opens the cutting stage at level 4, and the six-second
		// wait lets the saw come in.
		Game.level = 3;
		Send ("JungleScene", "nextBtn");
		Wait (6);
		Assert.True (Get<AudioSource> ("cutting_tip").isPlaying);
		Cut (-2.8f, 2);
		Assert.NotNull (Get<Drag> ("saw"));
		Cut (-2.4f, -0.3f);
		Cut (2.6f, 1.4f);
		// btn3 stays off until the fourth cut of the first set.
		Assert.False (Interactable (Scene.btn3));
		Cut (2.6f, -0.8f);
		Assert.True (Interactable (Scene.btn3));
		// The press brings the second set of four cuts, so cut goes from 1 to 9 over the eight
		// cuts.
		Send ("JungleScene", "nextBtn");
		Cut (-2.2f, 1.4f);
		Cut (-2, -0.9f);
		Cut (2.6f, 1.2f);
		Cut (2.6f, -1.2f);
		Assert.Equal (9, Game.cut);
		Assert.Null (Get<Drag> ("saw"));
		// After the last cut the saw keeps no Drag, and after 10.5 s the trolley is in and the
		// logs can be dragged.
		Wait (10.5f);
		Assert.True (Go ("troller").transform.localPosition.x > 50);
		Assert.NotNull (Get<Drag> ("T4middle"));

		Drop ("T1middle", 1.5f, -0.8f);
		Drop ("T2middle", 1.5f, -0.8f);
		Assert.Same (Go ("troller").transform, Go ("T2middle").transform.parent);
		Assert.False (Game.flag2);
		// After two logs the trolley moves further right, so the last two are dropped at x 3.
		Wait (5.5f);
		Assert.True (Go ("troller").transform.localPosition.x > 60);
		Drop ("T3middle", 3, -0.8f);
		Assert.False (Interactable (Scene.btn3));
		Drop ("T4middle", 3, -0.8f);
		// counter reaches 4, one per log, and only then does btn3 turn on.
		Assert.Equal (4, Game.counter);
		Assert.True (Interactable (Scene.btn3));
	}

	/// <summary>
	/// Touches each shown piece that is not placed yet with its spot.
	/// </summary>
	static void PlaceShownParts ()
	{
		// The pieces are captured before the first touch, so pieces that a placement brings in are
		// left for the next call.
		int[] shown = Enumerable.Range (0, 35).Where (i => Scene.parts [i].activeSelf && Scene.parts [i].GetComponent<BoxCollider> ().enabled).ToArray ();
		foreach (int i in shown) {
			Touch (Scene.parts [i].name, "spot" + i);
		}
	}

	/// <summary>
	/// Presses on the hammer, hits the bolt that the press opened, and waits for the hammer to come
	/// back.
	/// </summary>
	static void HammerNextBolt ()
	{
		// The count is read before the press, so the check afterwards proves exactly one bolt per
		// hit.
		int bolt = Game.bolt_no;
		Send ("Hammer", "OnMouseDown");
		// Single requires exactly one bolt with its collider on after the press.
		GameObject target = Scene.bolts.Single (b => b.GetComponent<BoxCollider> ().enabled);
		Touch ("Hammer", target.name);
		Assert.Null (Get<Drag> ("Hammer"));
		Wait (3);
		Assert.Equal (bolt + 1, Game.bolt_no);
		// A scale of 0 to three places shows that the bolt is fully sunk, and the three-second
		// wait covers the hammer's return.
		Assert.Equal (0, target.transform.localScale.x, 3);
	}

	[Fact]
	public void TheHouseIsBuiltAndBothBoltBatchesHammered ()
	{
		Load (2);
		Game.level = 5;
		Send ("JungleScene", "nextBtn");
		// Steps 1 to 8 are placed in turn, and the bolt button stays hidden until step 9 is
		// placed.
		while (Game.pointer < 9) {
			PlaceShownParts ();
		}
		Assert.False (Scene.boltbtn.activeSelf);
		PlaceShownParts ();
		Assert.True (Scene.boltbtn.activeSelf);
		Assert.Equal (9, Game.pointer);

		Send ("JungleScene", "attach_bolts");
		Assert.True (Scene.hammer.activeSelf);
		// The first batch is 17 bolts, and hammering all of them moves the pointer to 10 and shows
		// parts[21].
		Assert.Equal (17, Scene.bolts.Count (b => b.activeSelf));
		for (int i = 0; i < 17; i++) {
			HammerNextBolt ();
		}
		Assert.Equal (10, Game.pointer);
		Assert.True (Scene.parts [21].activeSelf);

		while (Game.pointer != 0) {
			PlaceShownParts ();
		}
		Assert.True (Interactable (Scene.boltbtn));
		Send ("JungleScene", "attach_bolts");
		// The second batch brings the shown bolts to 31, so 14 more are hammered.
		Assert.Equal (31, Scene.bolts.Count (b => b.activeSelf));
		for (int i = 17; i < 31; i++) {
			HammerNextBolt ();
		}
		Assert.True (Get<ParticleSystem> ("Gud").isPlaying && Get<ParticleSystem> ("Gud2").isPlaying);
		Assert.True (Interactable (Scene.btn3));
		Assert.Null (Get<Drag> ("Hammer"));
	}

	/// <summary>
	/// One pass of the loader: to each of the four piles, tipping the load at each, then off.
	/// </summary>
	static void LoaderPass (GameObject[] piles)
	{
		for (int pile = 0; pile < 4; pile++) {
			// For each pile the loader drives until the throw button shows, is released and
			// throws, and then the mud button returns. noOfmud goes from 2 to 5 and each pile
			// reaches full scale.
			Send ("JungleScene", "move_loader2_down");
			WaitUntil (() => Scene.Throw_mudbtn.activeSelf, 20);
			Send ("JungleScene", "move_loader2_up");
			Assert.False (Scene.mudbtn.activeSelf);
			Send ("JungleScene", "Throw_mud");
			WaitUntil (() => Scene.mudbtn.activeSelf, 6);
			Assert.Equal (pile + 2, Game.noOfmud);
			Assert.Equal (1, piles [pile].transform.localScale.x, 3);
		}
		// A fifth drive brings the roller button and ends the pass.
		Send ("JungleScene", "move_loader2_down");
		WaitUntil (() => Scene.rollerbtn.activeSelf, 10);
		Send ("JungleScene", "move_loader2_up");
	}

	[Fact]
	public void TheRoadIsBuiltWithTheCraneTheLoaderAndTheRoller ()
	{
		Load (2);
		Game.level = 6;
		Send ("JungleScene", "nextBtn");
		Assert.False (Scene.cranebtn.activeSelf);
		Wait (5);
		Assert.True (Scene.cranebtn.activeSelf);
		Send ("JungleScene", "move_crane_down");
		float x = Go ("crane").transform.localPosition.x;
		Wait (1);
		Send ("JungleScene", "move_crane_up");
		Assert.True (Go ("crane").transform.localPosition.x > x);

		// Touching all ten stones with the crane loads them; two seconds later check_s is 2 and
		// tm4 and the mud button show.
		for (int i = 1; i <= 10; i++) {
			Touch ("crane", "stone" + i);
		}
		Assert.True (Scene.stones.GetComponent<SpriteRenderer> ().enabled);
		Assert.False (Scene.cranebtn.activeSelf);
		Wait (2);
		Assert.Equal (2, Game.check_s);
		Assert.True (Scene.mudbtn.activeSelf && Scene.tm4.activeSelf);

		LoaderPass (new[] { Scene.tm1, Scene.tm2, Scene.tm3, Scene.tm4 });
		// After the first pass is_mud is cleared and noOfmud is back at 1 for the second pass.
		Assert.False (Game.is_mud);
		Assert.Equal (1, Game.noOfmud);
		Assert.True (Scene.luk.activeSelf);

		// The roll pass flattens the mud and brings the loader back with the stones.
		Send ("JungleScene", "move_roller_down");
		foreach (string pile in new[] { "tm1", "tm2", "tm3", "tm4" }) {
			Touch ("RoadRoller", pile);
		}
		Send ("JungleScene", "move_roller_up");
		Assert.False (Game.roll);
		Assert.True (Scene.mudbtn.activeSelf);
		// The road pieces stay hidden after the first roll and show only after the second.
		Assert.All (Scene.road_p, piece => Assert.False (piece.GetComponent<SpriteRenderer> ().enabled));
		Wait (5.5f);
		Assert.True (Scene.lu1.activeSelf);

		LoaderPass (new[] { Scene.lu1, Scene.lu2, Scene.lu3, Scene.lu4 });
		Send ("JungleScene", "move_roller_down");
		foreach (string pile in new[] { "lu1", "lu2", "lu3", "lu4" }) {
			Touch ("RoadRoller", pile);
		}
		Send ("JungleScene", "move_roller_up");
		Assert.All (Scene.road_p, piece => Assert.True (piece.GetComponent<SpriteRenderer> ().enabled));
		Assert.True (Game.stamp);
		WaitUntil (() => Scene.rollerbtn.activeSelf, 8);
		Assert.True (Scene.stamp1.activeSelf);

		GameObject[] lines = { Scene.line1, Scene.line2, Scene.line3, Scene.line4 };
		// Each of the four stamp steps shows one line and raises noOfStone by one, from 2 to 5,
		// and the roller is stopped while add_st shows.
		for (int step = 0; step < 4; step++) {
			Send ("JungleScene", "move_roller_down");
			WaitUntil (() => Scene.add_st.activeSelf, 15);
			Assert.False (Game.move_roadroller);
			Send ("JungleScene", "Add_stamps");
			WaitUntil (() => Scene.rollerbtn.activeSelf, 2);
			Assert.True (lines [step].activeSelf);
			Assert.Equal (step + 2, Game.noOfStone);
		}
		// A last drive and release finishes the road: Gud8 plays and the level moves past 6.
		Send ("JungleScene", "move_roller_down");
		Send ("JungleScene", "move_roller_up");
		Assert.True (Get<ParticleSystem> ("Gud8").isPlaying);
		Assert.True (Game.level > 6);
		Assert.True (Interactable (Scene.btn3));
	}

	[Fact]
	public void TheFinishGoesBackToTheMenuWithTheMusicAnew ()
	{
		Load (0);
		// The test goes menu, shop, jungle as the player would, so bgsound carries over from the
		// menu; counter 11 lets the shop's nextBtn through.
		Send ("Menu", "buttonClick", 1);
		Game.counter = 11;
		Send ("Shop", "nextBtn");
		Game.level = 7;
		Send ("JungleScene", "nextBtn");
		Assert.NotNull (GameObject.Find ("Menu"));
		Assert.Null (GameObject.Find ("JungleScene"));
		// The finish must leave exactly one bgsound, started again from under 0.1 s.
		Assert.Single (UnityEngine.Object.FindObjectsOfType<AudioSource> (true), source => source.name == "bgsound");
		Assert.True (Get<AudioSource> ("bgsound").isPlaying);
		Assert.True (Get<AudioSource> ("bgsound").time < 0.1f);
	}
}
