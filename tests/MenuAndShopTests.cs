/*
 * Tests the menu and the shop scenes by loading each fresh and sending the messages that their
 * buttons send. The menu tests follow the bgsound object across Start calls and level loads. They
 * read console output to see which buttons print an OpenURL line. The shop tests drag items into
 * the trolley and check counter, which brings in the move button at 7, the next button at 11, and
 * the move to the jungle only at exactly 11.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Harness;

public class MenuTests
{
	[Fact]
	public void StartPlaysTheMusicOnceAndSetsTheAspect ()
	{
		Load (0);
		AudioSource music = Get<AudioSource> ("bgsound");
		Assert.True (music.isPlaying);
		Assert.Equal (1.5f, Camera.main.aspect);
		Wait (1);
		// Neither a second Start nor loading the menu again may restart the music or add a second
		// bgsound.
		Send ("Menu", "Start");
		Assert.True (music.time >= 1, "a second Start restarted the music");
		Application.LoadLevel (0);
		PlayerLoop.Frame ();
		Assert.Same (music, Get<AudioSource> ("bgsound"));
		Assert.Single (UnityEngine.Object.FindObjectsOfType<AudioSource> (true), source => source.name == "bgsound");
		Assert.True (music.time >= 1, "loading the menu again restarted the music");
	}

	[Fact]
	public void PlayClicksAndLoadsTheShopWhileTheMusicGoesOn ()
	{
		Load (0);
		AudioSource click = Get<AudioSource> ("click");
		GameObject music = Go ("bgsound");
		Send ("Menu", "buttonClick", 1);
		Assert.True (click.isPlaying);
		Assert.NotNull (GameObject.Find ("Shop"));
		Assert.Null (GameObject.Find ("Menu"));
		Assert.Same (music, GameObject.Find ("bgsound"));
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
	}

	[Theory]
	[InlineData (2, "OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.village.town.builders")]
	[InlineData (3, "OpenURL https://play.google.com/store/apps/developer?id=Example+Studio")]
	[InlineData (0, "")]
	[InlineData (4, "")]
	public void TheStoreButtonsOpenTheirPagesAndOtherValuesDoNothing (int button, string printed)
	{
		Load (0);
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		// The console is restored in finally, so a throw cannot leave later tests writing into
		// this buffer.
		Console.SetOut (output);
		try {
			Go ("Menu").SendMessage ("buttonClick", button);
		} finally {
			Console.SetOut (console);
		}
		// Only buttons 2 and 3 print an OpenURL line, 0 and 4 print nothing, and the menu stays
		// loaded either way.
		Assert.Equal (printed, output.ToString ().Trim ());
		Assert.NotNull (GameObject.Find ("Menu"));
	}
}

public class ShopTests
{
	[Fact]
	public void StartResetsTheHandAndCounterAndPlaysTheTip ()
	{
		Load (1);
		Assert.True (Get<AudioSource> ("shop_tip").isPlaying);
		// hand and counter are set away from their start values, so Start is seen clearing them.
		Game.hand = true;
		Game.counter = 5;
		Send ("Shop", "Start");
		Assert.False (Game.hand);
		Assert.Equal (0, Game.counter);
	}

	[Fact]
	public void AnItemDroppedInTheTrolleyGoesIn ()
	{
		Load (1);
		// At (0, -2) the nut is inside the trolley's rectangle, so it is parented to back_trolly,
		// loses Drag and settles near y -2.6.
		Drop ("nut1", 0, -2);
		Wait (1);
		Assert.Same (Go ("back_trolly").transform, Go ("nut1").transform.parent);
		Assert.Equal (1, Game.counter);
		Assert.Null (Get<Drag> ("nut1"));
		Assert.Equal (-2.6f, Go ("nut1").transform.position.y, 1);
	}

	[Fact]
	public void AnItemDroppedOutsideSnapsBackOnRelease ()
	{
		Load (1);
		// Held at (5, 5), the screw follows the mouse; on release it returns to (-3.63, 1.56),
		// does not count and stays draggable.
		Hold ("screw", 5, 5);
		Assert.Equal (5, Go ("screw").transform.position.x);
		Send ("screw", "OnMouseUp");
		Assert.Equal (-3.63f, Go ("screw").transform.position.x);
		Assert.Equal (1.56f, Go ("screw").transform.position.y);
		Assert.Equal (0, Game.counter);
		Assert.NotNull (Get<Drag> ("screw"));
	}

	[Fact]
	public void TheMoveButtonComesInAtSevenAndTheNextButtonAtEleven ()
	{
		Load (1);
		string[] items = { "nut1", "screw", "nut2", "fan", "screwdriver", "cap", "rope", "hammer", "axe", "saw", "shoes" };
		for (int i = 0; i < 11; i++) {
			Drop (items [i], 0, -2);
			Wait (1);
			// From the seventh item (i = 6) movbtn rises from y -424 to -282, and from the
			// eleventh (i = 10) nextbtn does too.
			Assert.Equal (i >= 6 ? -282 : -424, Go ("movbtn").transform.localPosition.y, 1);
			Assert.Equal (i >= 10 ? -282 : -424, Go ("nextbtn").transform.localPosition.y, 1);
		}
		Assert.Equal (11, Game.counter);
	}

	[Theory]
	[InlineData (10, 1)]
	[InlineData (12, 1)]
	[InlineData (11, 2)]
	public void NextLoadsTheJungleAtElevenAndAtNoOtherCount (int counter, int level)
	{
		Load (1);
		// Only a count of exactly 11 loads the jungle; 10 and 12 leave the shop loaded.
		Game.counter = counter;
		Send ("Shop", "nextBtn");
		Assert.Equal (level == 2, GameObject.Find ("JungleScene") != null);
		Assert.Equal (level == 1, GameObject.Find ("Shop") != null);
	}

	[Fact]
	public void MoUpSlidesTheMarketAndTheMoveButton ()
	{
		Load (1);
		// moUPWrk slides Marketbg to x -4.04 and leaves movbtn at y -424.
		Send ("Shop", "moUPWrk");
		Wait (1);
		Assert.Equal (-4.04f, Go ("Marketbg").transform.position.x, 2);
		Assert.Equal (-424, Go ("movbtn").transform.localPosition.y, 2);
	}

	[Fact]
	public void AddToCartMovesOnlyNut1 ()
	{
		Load (1);
		// nut2 is sent first, yet only nut1 moves, to local (-4.68, -4.61), while nut2 keeps x
		// -0.3.
		Send ("Shop", "Add_to_Cart", "nut2");
		Send ("Shop", "Add_to_Cart", "nut1");
		Wait (1);
		Assert.Equal (-4.68f, Go ("nut1").transform.localPosition.x, 2);
		Assert.Equal (-4.61f, Go ("nut1").transform.localPosition.y, 2);
		Assert.Equal (-0.3f, Go ("nut2").transform.localPosition.x, 2);
	}
}
