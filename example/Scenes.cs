using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part of the levels: 0 the menu, 1 the shop, 2 the jungle scene. Scenes are the
/// engine's, so each builder makes only the objects that the scripts look up, with the names, tags,
/// components, parents, active states and Inspector fields that the scripts expect.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The house, one construction step a row, in pointer order: the tag of the pieces (they carry
	/// Colliderscript), the tag of the spots they are placed on, then each piece's parts index and
	/// name. The indices are those that Active_blocks shows for each pointer.
	/// </summary>
	static readonly object[][] House = {
		new object[] { "Frame", "object", 0, "L1 (1)", 5, "L6 (1)" },
		new object[] { "RightFrame", "RightObject", 9, "R1 (1)", 10, "R2 (1)" },
		new object[] { "Middletri1", "Middletri2", 6, "c1 (1)", 15, "c2 (1)" },
		new object[] { "Leftside1", "Leftside2", 1, "L2 (1)", 3, "L3 (1)" },
		new object[] { "RightSide1", "RightSide2", 2, "R3 (1)", 4, "R4 (1)" },
		new object[] { "FrontLower1", "FrontLower2", 11, "front (1)", 13, "frontbottomGrill (1)" },
		new object[] { "FrontUpper1", "FrontUpper2", 12, "fronttop (1)", 14, "c3 (1)" },
		new object[] { "Middlesq1", "Middlesq2", 7, "Lb1 (1)", 8, "Lb2 (1)", 16, "RB1 (1)", 17, "RB2 (1)" },
		new object[] { "decor1", "decor2", 32, "fan (1)", 33, "window (1)", 34, "Lb3 (1)" },
		new object[] { "FrontUpperGrill1", "FrontUpperGrill2", 21, "fronttopGrill (1)", 23, "RB3 (1)" },
		new object[] { "RightSide1In", "RigntSide2In", 22, "R5 (1)", 30, "R6 (1)" },
		new object[] { "Leftside1In", "Leftside2In", 20, "L4 (1)", 19, "L5 (1)" },
		new object[] { "door1", "door2", 31, "Door (1)", 24, "door_handle1 (1)", 25, "door_handle2 (1)" },
		new object[] { "stairs1", "stairs2", 26, "ster (1)", 27, "clip1R (1)", 28, "clip2R (1)", 29, "clip3L (1)", 18, "clip4L (1)" },
	};

	public static void Register ()
	{
		SceneManager.Register (0, Menu);
		SceneManager.Register (1, Shop);
		SceneManager.Register (2, Jungle);
	}

	static void Menu ()
	{
		Obj ("Main Camera").With<Camera> ();
		Obj ("bgsound").With<AudioSource> ().With<BgSoundScript> ();
		Obj ("click").With<AudioSource> ();
		Mainmenu menu = Obj ("Menu").AddComponent<Mainmenu> ();
		menu.Button = Obj ("PlayButton");
	}

	static void Shop ()
	{
		Obj ("Main Camera").With<Camera> ();
		Sounds ("shop_tip", "click", "item_selected");
		Obj ("Gud123").With<ParticleSystem> ();
		Obj ("Indicator").With<SpriteRenderer> ();
		Obj ("back_trolly", 0, -2.8f);
		Obj ("Marketbg");
		Shopmenu shop = Obj ("Shop").AddComponent<Shopmenu> ();
		shop.btn = Obj ("movbtn", 0, -424);
		Obj ("nextbtn", 0, -424);
		// Each item rests on the shelf, and its pos is its place in the trolley.
		float slot = -1.6f;
		GameObject Item (string name, float x, float y)
		{
			slot += 0.3f;
			return Draggable (name, "item", x, y, new Vector3 (slot, -2.6f, 0));
		}
		shop.nut1 = Item ("nut1", -5.94f, 1.96f);
		shop.screw = Item ("screw", -3.63f, 1.56f);
		shop.nut2 = Item ("nut2", -0.3f, 1.97f);
		shop.fan = Item ("fan", -4.74f, 0.75f);
		shop.screwdriver = Item ("screwdriver", -2.78f, 0.27f);
		shop.cap = Item ("cap", -4.32f, -0.79f);
		shop.roll = Item ("rope", -0.37f, -0.84f);
		shop.hammer = Item ("hammer", 4.01f, 1.88f);
		shop.axe = Item ("axe", 6.49f, 2.02f);
		shop.saw = Item ("saw", 8.67f, 1.99f);
		shop.shoes = Item ("shoes", 3.26f, -0.38f);
	}

	static void Jungle ()
	{
		Obj ("Main Camera").With<Camera> ();
		Sounds ("click", "trollerS", "cow_sheep", "animal_tip", "cow_moo", "Gardening_tip ", "water", "cutting_tip", "saw_sound", "tracter", "house_tip", "hammer_sound", "Road_tip", "RoadRollerS");
		foreach (string name in new[] { "Gud", "Gud2", "Gud3", "Gud4", "Gud5", "Gud6", "Gud7", "Gud8", "shower_particl1", "p1", "p2", "p3", "p4", "p5", "p6", "p7", "p8" }) {
			Obj (name).With<ParticleSystem> ();
		}
		Obj ("Indicator").With<SpriteRenderer> ();
		Animal a = Obj ("JungleScene").AddComponent<Animal> ();
		a.closeEyes = Obj ("closeEyes", 0, 0, false);

		// The trolley ride and the animals.
		Obj ("Junglebg", -80, -0.4f);
		a.t1 = Obj ("t1");
		a.t2 = Obj ("t2");
		a.btn1 = Obj ("btn1");
		a.btn2 = Obj ("btn2");
		a.btn3 = Obj ("btn3").With<Button> ();
		Obj ("Loader", 2.6f, -0.5f);
		Obj ("ground", -2, -1);
		Obj ("w1");
		Obj ("w2");
		a.cow1 = Draggable ("Cow", "Animal", 13.31f, 0.78f, new Vector3 (1.5f, -0.3f, 0));
		a.cow2 = Draggable ("Cow2", "Animal", 16.25f, 1.62f, new Vector3 (2.6f, -0.3f, 0));
		a.horse = Draggable ("horse2", "Animal", 18.57f, 1.24f, new Vector3 (3.7f, -0.3f, 0));
		// Cow2 faces the other way.
		a.cow1.transform.localScale = a.horse.transform.localScale = new Vector3 (0.8f, 0.8f, 1);
		a.cow2.transform.localScale = new Vector3 (-0.8f, 0.8f, 1);

		// The garden: the seed packet is the object named "seeds", the water bottle the one named "tool".
		a.cr = Obj ("cr");
		a.seed_packet = Draggable ("seeds", "Untagged", 4, 1.2f, new Vector3 ());
		Obj ("pakettop2").transform.parent = a.seed_packet.transform;
		a.seeds = Row ("seed", 0, 7, -2.2f, 0.7f, 0.9f, false);
		a.water_bottle = Draggable ("tool", "Untagged", 3.74f, 0.59f, new Vector3 ());
		a.flowers = Row ("flower", 0, 4, -1.8f, 0.9f, 1.2f, true);
		foreach (GameObject flower in a.flowers) {
			flower.transform.localScale = new Vector3 (0, 0, 1);
		}

		// The trees, and the troller that takes the logs.
		a.saw = Draggable ("saw", "Trees", -3.45f, -1.95f, new Vector3 ());
		Obj ("T1top", -2.8f, 2.2f);
		a.upper2 = Obj ("T2top", 2.6f, 1.6f);
		a.upper3 = Obj ("T3top", -2.2f, 1.6f);
		a.upper4 = Obj ("T4top", 2.6f, 1.3f);
		Solid ("T1middle", "Trees", -2.4f, -0.3f);
		Solid ("T2middle", "Trees", 2.6f, -0.8f);
		Solid ("T3middle", "Trees", -2, -0.9f);
		Solid ("T4middle", "Trees", 2.6f, -1.2f);
		Obj ("troller", 30, -0.84f);
		a.wheels = new[] { Obj ("BW1"), Obj ("BW2"), Obj ("Front_w"), Obj ("middle_w") };

		// The house: each piece is placed by touching its spot; then the bolts and the hammer.
		a.parts = new GameObject[35];
		foreach (object[] step in House) {
			for (int i = 2; i < step.Length; i += 2) {
				int index = (int)step [i];
				a.parts [index] = Draggable ((string)step [i + 1], (string)step [0], 61 + index % 7 * 0.6f, -0.4f - index / 7 * 0.3f, new Vector3 (), index == 0 || index == 5).With<Colliderscript> ();
				Solid ("spot" + index, (string)step [1], 66 + index % 7 * 0.5f, 1.8f - index / 7 * 0.5f).GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		a.boltbtn = Obj ("boltbtn", 0, 0, false).With<Button> ();
		a.hammer = a.hamgo = Draggable ("Hammer", "hammer", -6.08f, -2.27f, new Vector3 (), false).With<Colliderscript> ();
		a.bolts = new GameObject[31];
		for (int i = 0; i < 31; i++) {
			a.bolts [i] = Solid ("bolt" + i, "bolts", 65.7f + i % 8 * 0.5f, 2 - i / 8 * 0.9f, false);
			a.bolts [i].GetComponent<BoxCollider> ().enabled = false;
		}

		// The road: the crane and its stones, the mud loader and its piles, the roller and the stamps.
		Solid ("crane", "crane", 40, -0.3f).With<Colliderscript> ();
		a.crane_t1 = Obj ("crane_t1");
		a.crane_t2 = Obj ("crane_t2");
		a.cranebtn = Obj ("cranebtn", 0, 0, false);
		a.stones = Obj ("stones").With<SpriteRenderer> ();
		a.stones.GetComponent<SpriteRenderer> ().enabled = false;
		for (int i = 1; i <= 10; i++) {
			Solid ("stone" + i, "stone", 67 + i * 2.8f, -0.8f);
		}
		Obj ("Loader2", -9.18f, -1.32f).With<SpriteRenderer> ();
		a.loader_top = Obj ("loader_top").With<SpriteRenderer> ();
		a.mud_w1 = Obj ("mud_w1").With<SpriteRenderer> ();
		a.mud_w2 = Obj ("mud_w2").With<SpriteRenderer> ();
		a.mud_w3 = Obj ("mud_w3").With<SpriteRenderer> ();
		a.mud = Obj ("mud").With<SpriteRenderer> ();
		a.luk = Obj ("luk", 0, 0, false).With<SpriteRenderer> ();
		GameObject[] mudPiles = Row ("tm", 1, 4, 76, 2.4f, -1, false);
		GameObject[] stonePiles = Row ("lu", 1, 4, 76, 2.4f, -1, false);
		foreach (GameObject pile in mudPiles.Concat (stonePiles)) {
			pile.tag = "stone";
			pile.AddComponent<BoxCollider> ();
			pile.transform.localScale = new Vector3 (0, 0, 1);
		}
		a.tm1 = mudPiles [0];
		a.tm2 = mudPiles [1];
		a.tm3 = mudPiles [2];
		a.tm4 = mudPiles [3];
		a.lu1 = stonePiles [0];
		a.lu2 = stonePiles [1];
		a.lu3 = stonePiles [2];
		a.lu4 = stonePiles [3];
		a.mudbtn = Obj ("mudbtn", 0, 0, false).With<Button> ();
		a.Throw_mudbtn = Obj ("Throw_mudbtn", 0, 0, false).With<Button> ();
		Solid ("RoadRoller", "crane", -9.18f, -0.71f).With<Colliderscript> ();
		a.rr_w1 = Obj ("rr_w1").With<SpriteRenderer> ();
		a.rr_w2 = Obj ("rr_w2").With<SpriteRenderer> ();
		a.rollerbtn = Obj ("rollerbtn", 0, 0, false);
		a.road_p = Row ("road", 0, 5, 70, 2, -0.7f, true);
		foreach (GameObject piece in a.road_p) {
			piece.AddComponent<SpriteRenderer> ().enabled = false;
		}
		a.stamp1 = Obj ("stamp1", 70, -0.97f, false);
		a.add_st = Obj ("add_st", 0, 0, false);
		a.line1 = Obj ("line1", 0, 0, false);
		a.line2 = Obj ("line2", 0, 0, false);
		a.line3 = Obj ("line3", 0, 0, false);
		a.line4 = Obj ("line4", 0, 0, false);
	}

	static GameObject Obj (string name, float x = 0, float y = 0, bool active = true)
	{
		GameObject go = new GameObject (name);
		go.transform.localPosition = new Vector3 (x, y);
		go.SetActive (active);
		return go;
	}

	static GameObject With<T> (this GameObject go) where T : Component, new()
	{
		go.AddComponent<T> ();
		return go;
	}

	static void Sounds (params string[] names)
	{
		foreach (string name in names) {
			Obj (name).With<AudioSource> ();
		}
	}

	/// <summary>
	/// Objects in a row from x, one step apart, numbered from first.
	/// </summary>
	static GameObject[] Row (string name, int first, int count, float x, float step, float y, bool active)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++) {
			row [i] = Obj (name + (first + i), x + i * step, y, active);
		}
		return row;
	}

	/// <summary>
	/// A sprite with a collider, which the physics can touch.
	/// </summary>
	static GameObject Solid (string name, string tag, float x, float y, bool active = true)
	{
		GameObject go = Obj (name, x, y, active).With<SpriteRenderer> ().With<BoxCollider> ();
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// An object that the player drags, with its drop position.
	/// </summary>
	static GameObject Draggable (string name, string tag, float x, float y, Vector3 pos, bool active = true)
	{
		GameObject go = Solid (name, tag, x, y, active);
		go.AddComponent<Drag> ().pos = pos;
		return go;
	}
}
