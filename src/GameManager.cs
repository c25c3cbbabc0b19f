using UnityEngine;

/// <summary>
/// The game's shared state. The one instance is made on first use and kept for the whole run,
/// across level loads.
/// </summary>
public class GameManager
{
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	public bool flag1, flag2, fg, fg3, stamp, is_mud, roll, pos_mal, tree1, tree2, tree3, tree4, house, hand, move_troly, move_crane, move_roadroller, move_mudLoader;
	public int cut, cutno, level, counter, ct, bolt_no, pointer, noOfStone, noOfmud, check_s, seedno;
	public Vector3 is_old_position;
}
