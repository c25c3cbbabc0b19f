/*
 * Runs a staged scene as a chain of timed animations, with all progress held in counters and flags
 * on the GameManager.Instance singleton. Public methods are UI handlers. Press/release pairs set a
 * move flag that Update reads every frame to tween a vehicle toward a target x and stop it once it
 * passes a threshold. nextBtn advances GameManager.Instance.level through stages 2 to 6 and then
 * returns to scene 0. Coroutines pace the steps of each stage, and counters such as cut, pointer,
 * bolt_no, noOfmud, noOfStone and seedno pick which branch runs on the next call. Start resets
 * those counters, so the handlers rely on being called in the stage order that the buttons reveal.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Animal : MonoBehaviour
{
	/// <summary>
	/// Toggled on and off by eyesAnim to make a blink.
	/// </summary>
	public GameObject closeEyes;
	public GameObject hamgo;
	public GameObject hand;
	public GameObject add_st;
	/// <summary>
	/// Revealed one at a time by Attach_stamps, matching noOfStone 1 to 4.
	/// </summary>
	public GameObject line1,line2,line3,line4;
	public GameObject stamp1;
	/// <summary>
	/// lu1 to lu4 and luk take the place of tm1 to tm4 and mud once is_mud is false, that is, on
	/// the second loader pass.
	/// </summary>
	public GameObject lu1,lu2,lu3,lu4,luk;
	public GameObject rollerbtn;
	public GameObject rr_w1,rr_w2;
	public GameObject Throw_mudbtn;
	/// <summary>
	/// tm1 to tm4 grow in Active_mud while is_mud is true. mud tilts with loader_top and shrinks on
	/// loads 2 and 4.
	/// </summary>
	public GameObject tm1,tm2,tm3,tm4,mud;
	public GameObject mudbtn;
	public GameObject loader_top;
	/// <summary>
	/// Rotated in a loop while Loader2 drives. Update stops them on arrival, and move_loader2_up
	/// stops them on release.
	/// </summary>
	public GameObject mud_w1,mud_w2,mud_w3;
	public GameObject stones;
	public GameObject crane_t1,crane_t2;
	public GameObject hammer;
	public GameObject boltbtn;
	public GameObject cranebtn;
	/// <summary>
	/// t1 and t2 loop-rotate while the trolley moves. btn1 and btn2 swap at the first trolley stop,
	/// and btn3 appears at the second.
	/// </summary>
	public GameObject t1,t2,btn1,cow1,cow2,horse,btn2,btn3,cr,seed_packet,water_bottle,close_eyes;
	public GameObject saw,upper2,upper3,upper4;
	/// <summary>
	/// Start and Scale_flowers use indices 0 to 6, and Active_seeds fills 0 to 6, so this array
	/// needs at least seven entries.
	/// </summary>
	public GameObject[] seeds;
	/// <summary>
	/// Scale_flowers grows indices 0 to 3.
	/// </summary>
	public GameObject[] flowers;
	/// <summary>
	/// adddragtocutter and stop_wheels stop tweens on indices 0 to 3.
	/// </summary>
	public GameObject[] wheels;
	/// <summary>
	/// Active_blocks reveals entries up to index 34 by pointer value, so this array needs at least
	/// 35 entries.
	/// </summary>
	public GameObject[] parts;
	/// <summary>
	/// attach_bolts shows 0 to 16 as the first set and 17 to 30 as the second. AttachDragtoHammer
	/// counts strokes against these sizes: 17, then 31 in all.
	/// </summary>
	public GameObject[] bolts;
	public GameObject[] road_p;
	/// <summary>
	/// Resets the shared counters and flags on GameManager.Instance before any handler reads them.
	/// level starts at 2 because that is the first branch nextBtn handles. cut 1, noOfmud 1 and
	/// seedno 0 select the first branch of Cutting_Tree, Active_mud and Active_seeds.
	/// </summary>
	void Start()
	{
		// Forces the camera to a 3:2 aspect whatever the screen shape, so the fixed x positions
		// used by the tweens frame the same way on every display.
		Camera.main.aspect = 1.5f;
		GameManager.Instance.flag1 = true;
		GameManager.Instance.flag2 = true;
		GameManager.Instance.fg = true;
		GameManager.Instance.fg3 = false;
		GameManager.Instance.stamp = false;
		GameManager.Instance.cut=1;
		GameManager.Instance.level = 2;
		GameManager.Instance.counter = 0;
		GameManager.Instance.ct = 0;
		GameManager.Instance.bolt_no = 0;
		GameManager.Instance.pointer = 1;
		GameManager.Instance.noOfStone = 0;
		GameManager.Instance.noOfmud=1;
		GameManager.Instance.check_s=1;
		GameManager.Instance.is_mud = true;
		GameManager.Instance.roll = true;
		GameManager.Instance.pos_mal = true;
		GameManager.Instance.cutno = 1;
		GameManager.Instance.tree1 = true;
		GameManager.Instance.tree2=false;
		GameManager.Instance.tree3 = false;
		GameManager.Instance.tree4=false;
		GameManager.Instance.house = true;
		GameManager.Instance.seedno = 0;

		// btn2 and btn3 stay hidden until Update shows them as the trolley reaches its stops. cr
		// is shown by nextBtn at level 2.
		btn2.SetActive (false);
		btn3.SetActive (false);
		cr.SetActive (false);
		StartCoroutine (eyesAnim ());
		water_bottle.SetActive (false);
		seed_packet.SetActive (false);

		// The seeds are hidden here and revealed one by one by Active_seeds. An array shorter than
		// seven throws here.
		for (int i = 0; i < 7; i++) {
			seeds [i].SetActive (false);
		}
	}

	/// <summary>
	/// Press half of a hold-to-drive pair. It plays the engine sound and sets move_mudLoader, which
	/// Update reads every frame to move Loader2 toward the stop chosen by noOfmud.
	/// </summary>
	public void move_loader2_down(){
		GameObject.Find ("trollerS").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.move_mudLoader = true;
	}
	/// <summary>
	/// Release half. It clears the flag so Update stops steering Loader2, and it stops the wheel
	/// tweens, whose RotateBy loops never end on their own. Releasing early leaves the loader where
	/// it is, and the next press resumes toward the same stop.
	/// </summary>
	public void move_loader2_up(){
		GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
		GameManager.Instance.move_mudLoader = false;
		iTween.Stop (mud_w1);
		iTween.Stop (mud_w2);
		iTween.Stop (mud_w3);
	}
	/// <summary>
	/// Same hold-to-drive pattern for the crane, which Update moves toward local x 96.2.
	/// </summary>
	public void move_crane_down(){
		GameObject.Find ("tracter").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.move_crane = true;
	}
	/// <summary>
	/// Release half for the crane. It also stops crane_t1 and crane_t2, whose looping rotation has
	/// no end of its own.
	/// </summary>
	public void move_crane_up(){
		GameObject.Find ("tracter").GetComponent<AudioSource> ().Stop ();
		GameManager.Instance.move_crane = false;
		iTween.Stop (crane_t1);
		iTween.Stop (crane_t2);
	}
	/// <summary>
	/// Same hold-to-drive pattern for the road roller. Update picks its target from stamp and
	/// noOfStone.
	/// </summary>
	public void move_roller_down(){
		GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.move_roadroller = true;
	}
	/// <summary>
	/// Release half for the roller. It stops the roller sound, clears the flag and stops the
	/// looping wheel rotation.
	/// </summary>
	public void move_roller_up(){
		GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Stop ();
		GameManager.Instance.move_roadroller = false;
		iTween.Stop (rr_w1);
		iTween.Stop (rr_w2);
	}

	/// <summary>
	/// Sets move_troly with no precondition, so Update drives the trolley on whichever leg fg
	/// selects.
	/// </summary>
	public void modownWrk(){
		GameObject.Find ("trollerS").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.move_troly = true;
	}
	/// <summary>
	/// The trolley only moves once counter reaches 3, that is once Drag has loaded all three
	/// animals.
	/// </summary>
	public void modownWrk1(){
		GameObject.Find ("trollerS").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.counter == 3) {
			GameManager.Instance.move_troly = true;
			GameObject.Find ("cow_sheep").GetComponent<AudioSource> ().Stop ();
		}	
	}
	/// <summary>
	/// Release half for both trolley handlers. Clearing move_troly halts Update's steering of
	/// Junglebg, and the loops on t1 and t2 are stopped explicitly.
	/// </summary>
	public void moUPWrk()
	{
		GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
		GameManager.Instance.move_troly = false;
		iTween.Stop (t1);
		iTween.Stop (t2);
	}
	/// <summary>
	/// Advances the stage stored in GameManager.Instance.level. Each branch scrolls Junglebg to a
	/// new local x, disables btn3 until the stage's own code enables it again, and starts the timed
	/// work of the next stage. For example, at level 2 the background moves to x -89.5 over 6
	/// seconds, cr appears and level becomes 3. Active_btns then shows the seed packet when those 6
	/// seconds end. Level 6 does not increment here, and any level outside 2 to 6 leaves the scene.
	/// </summary>
	public void nextBtn(){
		// Tweens btn3 back to scale 1, since stage code makes it pulse toward 1.2 when it becomes
		// usable.
		iTween.ScaleTo (btn3, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .1f));
		GameObject.Find ("click").GetComponent<AudioSource> ().Play();
		Debug.Log (GameManager.Instance.level);
		if (GameManager.Instance.level == 2) {
			Debug.Log ("In next 1");
			DorbeVan.ShowInterstitial ();
			iTween.MoveTo (GameObject.Find ("Junglebg"), iTween.Hash ("x", -89.5f, "y", -.4f, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
			cr.SetActive (true);
			btn3.GetComponent<Button>().interactable=false;
			GameManager.Instance.level++;
			StartCoroutine (Active_btns ());
		} else if (GameManager.Instance.level == 3) {
			Debug.Log ("In next 2");
			iTween.MoveTo (GameObject.Find ("Junglebg"), iTween.Hash ("x", -100.5f, "y", -.4f, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));	
			// The saw slides in alongside the 6-second scroll, and cutting_tip plays its audio
			// after the same 6 seconds.
			iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x", 41.2f, "y", -1.8f,"time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
			btn3.GetComponent<Button>().interactable=false;
			// adddragtocutter re-enables btn3 when cut reaches 5, after the first four cuts.
			StartCoroutine (cutting_tip ());
			GameManager.Instance.level =GameManager.Instance.level+ 1;


		} else if (GameManager.Instance.level == 4) {
			Debug.Log ("In next 3");
			// Moves the saw to the position of the later cuts. Cuts 5 to 8 end at cut 9 in
			// adddragtocutter, which drives the troller away.
			iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x", 50.48f, "y",-1.8f, "time", 3, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("Junglebg"), iTween.Hash ("x",-109.27f,"y", -.4f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
			btn3.GetComponent<Button>().interactable=false;
			GameManager.Instance.level =GameManager.Instance.level+ 1;


		} else if(GameManager.Instance.level == 5){
			// The troller drives to x 91.4 with its four named wheels spinning at -45, opposite to
			// the +45 used in adddragtocutter. AttachDragtoHammer re-enables btn3 when bolt_no
			// reaches 31.
			GameManager.Instance.house = true;
			iTween.MoveTo (GameObject.Find ("Junglebg"), iTween.Hash ("x",-120.7f,"y", -.4f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
			btn3.GetComponent<Button>().interactable=false;
			// Without "islocal" this MoveTo targets world coordinates, unlike the Junglebg moves
			// beside it.
			iTween.MoveTo (GameObject.Find ("troller"), iTween.Hash ("x", 91.4, "y", -.84, "time", 10, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("BW1"), iTween.Hash ("z", -45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("BW2"), iTween.Hash ("z", -45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("Front_w"), iTween.Hash ("z", -45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("middle_w"), iTween.Hash ("z", -45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			StartCoroutine (House_tip ());
			GameManager.Instance.level =GameManager.Instance.level + 1;

		}else if(GameManager.Instance.level==6){
			// The bolt button is hidden, the crane drives in through Move_crane, and Road_tip
			// plays after 6 seconds. level stays 6 here; Update raises it when noOfStone reaches
			// 5.
			DorbeVan.ShowInterstitial ();
			boltbtn.SetActive (false);
			iTween.MoveTo (GameObject.Find ("Junglebg"), iTween.Hash ("x",-131.2f,"y", -.3f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
			btn3.GetComponent<Button>().interactable=false;
			StartCoroutine (Move_crane());
			StartCoroutine (Road_tip());

		}else{
			// The background music object is destroyed before scene 0 loads, so the menu's own
			// copy starts the music anew.
			Destroy (GameObject.Find("bgsound"));
			DorbeVan.ShowUnityAd ();
			Application.LoadLevel (0);
		}


	}

	/// <summary>
	/// Blink loop: the eyes show closed for 0.1 s in every 0.3 s. Each pass starts a fresh copy of
	/// itself and then ends, so one instance runs at a time. The loop lasts until coroutines on
	/// this object stop.
	/// </summary>
	private IEnumerator eyesAnim(){
		yield return new WaitForSeconds (0.1f);
		closeEyes.SetActive (true);
		yield return new WaitForSeconds (0.1f);
		closeEyes.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (eyesAnim ());

	}
	/// <summary>
	/// Handles what follows one hammer stroke. After 3 seconds the hammer's tween and sound stop,
	/// it swings back to z 0 and returns to local (-6.08, -2.27). It then gets a new Drag
	/// component, and hamgo's collider is enabled so it can be dragged again. bolt_no counts
	/// strokes: at 17 the first bolt set is done and the next block group appears, and at 31 both
	/// sets are done.
	/// </summary>
	private IEnumerator AttachDragtoHammer(){
		Debug.Log ("In start coroutine");
		yield return new WaitForSeconds(3);
		iTween.Stop (hammer);
		 GameObject.Find("hammer_sound").GetComponent<AudioSource> ().Stop ();
		iTween.RotateTo (hammer, iTween.Hash ("z", 0, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (hammer, iTween.Hash ("x", -6.08, "y", -2.27, "time", 1, "islocal",true, "easetype", iTween.EaseType.linear));
		Debug.Log ("Adding hammer drAg");
		hammer.AddComponent<Drag> ();
		hamgo.GetComponent<BoxCollider> ().enabled = true;
		// Worked count: attach_bolts shows 17 bolts when pointer is 9. The 17th stroke therefore
		// lands here with pointer 9, the Drag is removed, pointer becomes 10, and Active_blocks
		// reveals parts 21 and 23.
		GameManager.Instance.bolt_no = GameManager.Instance.bolt_no + 1;
		if (GameManager.Instance.bolt_no == 17) {
			Debug.Log ("Destroying hammer drAg");
			Destroy(hammer.GetComponent<Drag>());
			GameManager.Instance.fg3 = true;
		}
		// fg3 is raised just above and cleared at the end of this block, so the block step runs on
		// the stroke that raised it.
		if (GameManager.Instance.fg3) {
			GameManager.Instance.pointer = GameManager.Instance.pointer + 1;
			Debug.Log ("pointer:" + GameManager.Instance.pointer);
			// Active_blocks is reached through the JungleScene object's Animal, so that object
			// must exist and carry this component.
			GameObject.Find ("JungleScene").GetComponent<Animal> ().Active_blocks ();
			GameManager.Instance.ct = 0;
			GameManager.Instance.fg3 = false;
		}
				
		Debug.Log("bolt_no:" + GameManager.Instance.bolt_no);
		// Stroke 31 completes the second set of 14 bolts, indices 17 to 30. The indicator is
		// hidden, the hammer loses Drag, two particle effects play, and btn3 starts pulsing so
		// nextBtn can be pressed.
		if (GameManager.Instance.bolt_no == 31) {
		GameObject.Find ("Indicator").SetActive (false);
			Destroy (hammer.GetComponent<Drag> ());
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud2").GetComponent<ParticleSystem> ().Play ();
			btn3.GetComponent<Button>().interactable=true;
			iTween.ScaleTo (btn3, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
	}


	/// <summary>
	/// Shows a bolt set based on pointer. A pointer of 9 reveals bolts 0 to 16 and the hammer. A
	/// pointer of 0, the value Active_blocks stores after the last block group, reveals bolts 17 to
	/// 30. Any other pointer shows nothing but still disables the button.
	/// </summary>
	public void attach_bolts(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.pointer == 9) {
			for (int i = 0; i < 17; i++) {
				bolts [i].SetActive (true);
			}
			hammer.SetActive (true);
		}
		Debug.Log ("pointer In attach_bolts:" + GameManager.Instance.pointer);
		if (GameManager.Instance.pointer == 0) {
			for (int i = 17; i < 31; i++) {
				bolts [i].SetActive (true);
			}
		}
		// The button is disabled and tweened to a fixed scale of (2.4, 2.2, 1) after the pulsing
		// that Active_blocks started.
		boltbtn.GetComponent<Button> ().interactable = false;
	iTween.ScaleTo (boltbtn, iTween.Hash ("scale", new Vector3 (2.4f, 2.2f, 1f), "time", .1f));
	}

	/// <summary>
	/// Drives the crane to local x 65.88 over 5 seconds with its wheel loops running, then checks
	/// where it ended. Only if it passed x 64 are the wheel loops stopped and cranebtn shown;
	/// otherwise both stay as they were.
	/// </summary>
	private IEnumerator Move_crane(){
		Debug.Log ("In move_crane");
		iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", 65.88f, "y", -.3f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));

		iTween.RotateBy (crane_t1, iTween.Hash ("z",-45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (crane_t2, iTween.Hash ("z", -45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (5);
		if (GameObject.Find ("crane").transform.localPosition.x > 64) {
			iTween.Stop (crane_t1);
			iTween.Stop (crane_t2);
			cranebtn.SetActive(true);
		}
	}
	/// <summary>
	/// Reveals the group of parts for the current pointer, one group for each value from 2 to 14.
	/// Any other value, including 15 after the last group, makes the bolt button pulse and become
	/// usable and stores 0 in pointer. attach_bolts reads that 0 as the signal for the second bolt
	/// set. For example, pointer 15 enables the button and becomes 0, so the next attach_bolts
	/// press reveals bolts 17 to 30.
	/// </summary>
	public void Active_blocks(){
		Debug.Log ("In AB");
		if (GameManager.Instance.pointer == 2) {
			parts [9].SetActive (true);
			parts [10].SetActive (true);
			Debug.Log ("In AB2");
		} else if (GameManager.Instance.pointer == 3) {
			parts [6].SetActive (true);
			parts [15].SetActive (true);
			Debug.Log ("In AB3");
		} else if (GameManager.Instance.pointer == 4) {
			parts [1].SetActive (true);
			parts [3].SetActive (true);
			Debug.Log ("In AB4");
		} else if (GameManager.Instance.pointer == 5) {
			parts [2].SetActive (true);
			parts [4].SetActive (true);
			Debug.Log ("In AB5");
		} else if (GameManager.Instance.pointer == 6) {
			parts [11].SetActive (true);
			parts [13].SetActive (true);
			Debug.Log ("In AB6");
		} else if (GameManager.Instance.pointer == 7) {
			parts [12].SetActive (true);
			parts [14].SetActive (true);
			Debug.Log ("In AB7");
		} else if (GameManager.Instance.pointer == 8) {
			parts [7].SetActive (true);
			parts [8].SetActive (true);
			parts [16].SetActive (true);
			parts [17].SetActive (true);
			Debug.Log ("In AB8");
		} else if (GameManager.Instance.pointer == 9) {
			// At pointer 9 the bolt button is not enabled by this method. attach_bolts checks for
			// 9 directly; Colliderscript shows the bolt button on the third decoration.
			parts [32].SetActive (true);
			parts [33].SetActive (true);
			parts [34].SetActive (true);
			Debug.Log ("In AB9");
		} else if (GameManager.Instance.pointer == 10) {
			parts [21].SetActive (true);
			parts [23].SetActive (true);
			Debug.Log ("In AB10");
		} else if (GameManager.Instance.pointer == 11) {
			parts [22].SetActive (true);
			parts [30].SetActive (true);
			Debug.Log ("In AB11");
		} else if (GameManager.Instance.pointer == 12) {
			parts [20].SetActive (true);
			parts [19].SetActive (true);
			Debug.Log ("In AB12");
		} else if (GameManager.Instance.pointer == 13) {
			parts [31].SetActive (true);
			parts [24].SetActive (true);
			parts [25].SetActive (true);
			Debug.Log ("In AB13");
		} else if (GameManager.Instance.pointer == 14) {
			parts [26].SetActive (true);
			parts [27].SetActive (true);
			parts [28].SetActive (true);
			parts [29].SetActive (true);
			parts [18].SetActive (true);
			Debug.Log ("In AB14");
		} else {
			boltbtn.GetComponent<Button> ().interactable = true;
			iTween.ScaleTo (boltbtn, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameManager.Instance.pointer = 0;
		}
	}
	/// <summary>
	/// Plays the click, lowers stamp1 to local y -1.83 over 1 second, and starts Attach_stamps,
	/// which lifts the stamp again and records the stone.
	/// </summary>
	public void Add_stamps(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (stamp1, iTween.Hash ("y", -1.83,"time",1.0f,"islocal",true, "easetype", iTween.EaseType.linear));
		StartCoroutine (Attach_stamps ());

	}
	/// <summary>
	/// Tips the loader: loader_top and the carried load both rotate to z 25 over 2 seconds after a
	/// 0.1 s delay. While is_mud is true the load is mud; afterwards it is luk. The throw button
	/// hides so it cannot be pressed again mid-dump, and Active_mud shows mudbtn when the dump is
	/// over.
	/// </summary>
	public void Throw_mud(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.is_mud) {
			iTween.RotateTo (loader_top, iTween.Hash ("z", 25, "time", 2, "delay", .1f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (mud, iTween.Hash ("z", 25, "time", 2, "delay", .1f, "easetype", iTween.EaseType.linear));}
		else {
			iTween.RotateTo (loader_top, iTween.Hash ("z", 25, "time", 2, "delay", .1f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (luk, iTween.Hash ("z", 25, "time", 2, "delay", .1f, "easetype", iTween.EaseType.linear));
		}
		StartCoroutine (Active_mud ());
		Throw_mudbtn.SetActive (false);
	}
	/// <summary>
	/// Waits out the 2-second tilt, then grows the pile that matches noOfmud: tm1 to tm4 while
	/// is_mud is true, lu1 to lu4 after. Loads 2 and 4 also shrink the carried load a second later,
	/// to 0.75 and then 0.5; the luk branch at load 4 uses 0.5 by 0.75. Example: noOfmud 2 with
	/// is_mud true grows tm2, scales mud to 0.75, tilts back and sets noOfmud to 3, so the next
	/// drive heads for x 80.55.
	/// </summary>
	private IEnumerator Active_mud(){
		yield return new WaitForSeconds (2);
		if(GameManager.Instance.noOfmud==1){
			if (GameManager.Instance.is_mud) {
				iTween.ScaleTo (tm1, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));}
			else {
				iTween.ScaleTo (lu1, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
			}
		}
		if (GameManager.Instance.noOfmud == 2) {
			if (GameManager.Instance.is_mud) {
				iTween.ScaleTo (tm2, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1);
				iTween.ScaleTo (mud, iTween.Hash ("x", .75, "y", .75, "time", 1, "easetype", iTween.EaseType.linear));}
			else {
				iTween.ScaleTo (lu2, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1);
				iTween.ScaleTo (luk, iTween.Hash ("x", .75, "y", .75, "time", 1, "easetype", iTween.EaseType.linear));
			}
		}
		if (GameManager.Instance.noOfmud == 3) {
			if (GameManager.Instance.is_mud) {
				iTween.ScaleTo (tm3, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
			} else {
				iTween.ScaleTo (lu3, iTween.Hash ("x", 1, "y", 1,"time",1,  "easetype", iTween.EaseType.linear));
			}
		}
		if (GameManager.Instance.noOfmud == 4) {
			if (GameManager.Instance.is_mud) {
				iTween.ScaleTo (tm4, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1);
				iTween.ScaleTo (mud, iTween.Hash ("x", .5, "y", .5,"time",1,  "easetype", iTween.EaseType.linear));}
			else {
				iTween.ScaleTo (lu4, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1);
				iTween.ScaleTo (luk, iTween.Hash ("x", .5, "y", .75,"time",1,  "easetype", iTween.EaseType.linear));
			}
		}
		// A noOfmud of 5 or above matches none of the branches above, so only the tilt back and
		// the increment run.
		yield return new WaitForSeconds (2);
		iTween.RotateTo (loader_top, iTween.Hash ("z", 0, "time", 1, "delay", .1f, "easetype", iTween.EaseType.linear));
		if (GameManager.Instance.is_mud) {
			iTween.RotateTo (mud, iTween.Hash ("z", 0, "time", 1, "delay", .1f, "easetype", iTween.EaseType.linear));}
		else {
			iTween.RotateTo (luk, iTween.Hash ("z", 0, "time", 1, "delay", .1f, "easetype", iTween.EaseType.linear));
		}
		// The increment makes Update's loader block drive to the next stop on the next press.
		GameManager.Instance.noOfmud=GameManager.Instance.noOfmud+1;
		mudbtn.SetActive (true);
	}
	/// <summary>
	/// Plays the cutting tip after 6 seconds, the length of the level 3 scroll.
	/// </summary>
	private IEnumerator cutting_tip(){
		yield return new WaitForSeconds (6);
		GameObject.Find("cutting_tip").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Plays the tractor sound for 1 second, then the house tip 5 seconds later, 6 seconds after
	/// nextBtn's level 5 branch starts it.
	/// </summary>
	private IEnumerator House_tip(){
		GameObject.Find("tracter").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (1);
		GameObject.Find("tracter").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (5);
		GameObject.Find("house_tip").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Plays the road tip 6 seconds after the level 6 branch starts it.
	/// </summary>
	private IEnumerator Road_tip(){
		yield return new WaitForSeconds (6);
		GameObject.Find("Road_tip").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// After 2 seconds, moves Loader2 to local x 69.57 over 1 second. It then increments check_s
	/// and shows mudbtn and the four tm piles, whose size later comes from Active_mud.
	/// </summary>
	private IEnumerator move_loader2(){
		yield return new WaitForSeconds (2);
		iTween.MoveTo (GameObject.Find ("Loader2"), iTween.Hash ("x", 69.57, "y", -1.32,"time", 1f, "islocal",true,"easetype", iTween.EaseType.linear));
		GameManager.Instance.check_s=GameManager.Instance.check_s+1;
		mudbtn.SetActive (true);
		tm1.SetActive (true);
		tm2.SetActive (true);
		tm4.SetActive (true);
		tm3.SetActive (true);
	}
	/// <summary>
	/// Animates the tree piece that cut selects: odd values take a top piece (T1top, upper2,
	/// upper3, upper4) and even values a middle piece (T1middle to T4middle). Each piece rotates
	/// after 2 seconds and then moves after 3 seconds with an overshooting ease. When the move
	/// ends, iTween calls adddragtocutter on this object, which raises cut. The callback is named
	/// by string, so renaming adddragtocutter silently breaks the chain. Nothing here changes cut,
	/// so one call matches at most one branch even though the checks are separate ifs.
	/// </summary>
	public void Cutting_Tree(){
		if (GameManager.Instance.cut == 1) {

			iTween.RotateTo (GameObject.Find ("T1top"), iTween.Hash ("z", 52, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("T1top"), iTween.Hash ("x", -1.17f,"y",.78f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}
		if(GameManager.Instance.cut==2){
			iTween.RotateTo (GameObject.Find ("T1middle"), iTween.Hash ("z", -90, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("T1middle"), iTween.Hash ("x", .78f,"y",-.16f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}if (GameManager.Instance.cut == 3) {
			Debug.Log ("In 3");
			iTween.RotateTo (upper2, iTween.Hash ("z", 52f, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			Debug.Log ("In 3 after 1 line");
			iTween.MoveTo (upper2, iTween.Hash ("x", -1f, "y", 0.5f, "islocal", true, "time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter", "OnCompleteTarget", gameObject));
			Debug.Log ("In 3 after 2 line");
		} if(GameManager.Instance.cut==4){
			iTween.RotateTo (GameObject.Find ("T2middle"), iTween.Hash ("z", 90, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("T2middle"), iTween.Hash ("x", -1.15f,"y",-.22f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}
		if (GameManager.Instance.cut == 5) {
			iTween.RotateTo (upper3, iTween.Hash ("z", 52, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (upper3, iTween.Hash ("x", -.96f,"y",.61f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}if(GameManager.Instance.cut==6){
			iTween.RotateTo (GameObject.Find ("T3middle"), iTween.Hash ("z", -90, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("T3middle"), iTween.Hash ("x",.88f,"y",-.1f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}if(GameManager.Instance.cut==7){
			iTween.RotateTo (upper4, iTween.Hash ("z", -52, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (upper4, iTween.Hash ("x",.8f,"y",.2f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}if(GameManager.Instance.cut==8){
			iTween.RotateTo (GameObject.Find ("T4middle"), iTween.Hash ("z", 90, "time", 1, "delay", 2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("T4middle"), iTween.Hash ("x",-.99f,"y",.21f, "islocal", true,"time", 1, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter","OnCompleteTarget",gameObject));
		}
	}
	/// <summary>
	/// Runs after each piece falls. The saw's tween and sound stop, and it is raised to
	/// sortingOrder 13 and moved back to world position (-3.45, -1.95). It then gets a fresh Drag
	/// and an enabled collider for the next cut, and cut increases. cut 5 means four cuts are done
	/// and btn3 opens level 4; cut 9 means all eight are done.
	/// </summary>
	private IEnumerator adddragtocutter(){
		Debug.Log ("in adddragtocutter ");
		yield return new WaitForSeconds (.2f);
		iTween.Stop (saw);
		GameObject.Find ("saw_sound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("saw").GetComponent<SpriteRenderer> ().sortingOrder = 13;
		iTween.MoveTo (saw, iTween.Hash ("x", -3.45f, "y", -1.95f, "time", 1, "easetype", iTween.EaseType.linear)); 
		saw.AddComponent <Drag>();
		saw.GetComponent<BoxCollider> ().enabled = true;
		Debug.Log (GameManager.Instance.cut);
		GameManager.Instance.cut=GameManager.Instance.cut+1;
		Debug.Log (GameManager.Instance.cut);
		if (GameManager.Instance.cut == 5) {
			btn3.GetComponent<Button>().interactable=true;
		}
		// After the eighth cut, the saw loses Drag and the troller drives to local x 51.2 over 10
		// seconds with the tractor sound. Meanwhile Junglebg scrolls back to x -100.5 over 8
		// seconds, and the four named wheels spin at +45. Once the 10 seconds pass and the troller
		// is past x 50, the sound and the loops on wheels 0 to 3 stop. The stop reaches only
		// tweens on the objects held in wheels.
		if (GameManager.Instance.cut == 9) {
			Destroy(saw.GetComponent<Drag>());
			Debug.Log("In 9");
			Debug.Log(GameManager.Instance.counter);
			iTween.MoveTo (GameObject.Find ("troller"), iTween.Hash ("x", 51.2, "y", -.84, "time", 10, "islocal",true,"easetype", iTween.EaseType.linear));
			GameObject.Find ("tracter").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("Junglebg"), iTween.Hash ("x",-100.5f,"y", -.4f, "time", 8, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("BW1"), iTween.Hash ("z", 45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("BW2"), iTween.Hash ("z", 45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("Front_w"), iTween.Hash ("z", 45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("middle_w"), iTween.Hash ("z", 45f, "speed", 50, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
	
			yield return new WaitForSeconds(10);
			if (GameObject.Find ("troller").transform.localPosition.x > 50) {
				Debug.Log("Stop troller wheels");
				GameObject.Find ("tracter").GetComponent<AudioSource> ().Stop ();
				for (int i = 0; i < 4; i++) {
					iTween.Stop (wheels [i]);
				}

			}

			// Each middle log becomes draggable, and each gets its own Drag.pos.
			GameObject.Find ("T1middle").AddComponent <Drag>();
			GameObject.Find ("T2middle").AddComponent <Drag>();
			GameObject.Find ("T3middle").AddComponent <Drag>();
			GameObject.Find ("T4middle").AddComponent <Drag>();
			GameObject.Find ("T1middle").GetComponent<Drag> ().pos =new Vector3(6.02f, -0.5f, 0);
			GameObject.Find ("T2middle").GetComponent<Drag> ().pos = new Vector3(3.69f, -0.47f, 0);
			GameObject.Find ("T3middle").GetComponent<Drag> ().pos = new Vector3(6.48f, -0.27f, 0);
			GameObject.Find ("T4middle").GetComponent<Drag> ().pos = new Vector3(3.6f, 0.09f, 0);
		}
	

	}
	/// <summary>
	/// After 5.1 seconds, stops the tractor sound and the loops on wheels 0 to 3, but only if the
	/// troller has passed local x 60.
	/// </summary>
	private IEnumerator stop_wheels(){
		yield return new WaitForSeconds (5.1f);
		if (GameObject.Find ("troller").transform.localPosition.x > 60) {
			GameObject.Find ("tracter").GetComponent<AudioSource> ().Stop ();
			for (int i = 0; i < 4; i++) {
				iTween.Stop (wheels [i]);
			}

		}
	
	}
	/// <summary>
	/// Hides the roller and its wheels, moves it to local x -9.18 while hidden, and shows it again
	/// 2 seconds later so the jump is not seen. It also activates lu1 to lu4. If stamp is set,
	/// noOfStone starts at 1, stamp1 appears, and the roller drives to x 69.34; rollerbtn shows
	/// once that 2-second drive is over.
	/// </summary>
	private IEnumerator move_roller_atStart(){
		yield return new WaitForSeconds (3.2f);
		GameObject.Find("RoadRoller").GetComponent<SpriteRenderer>().enabled=false;
		rr_w1.GetComponent<SpriteRenderer>().enabled=false;
		rr_w2.GetComponent<SpriteRenderer>().enabled=false;
		iTween.MoveTo (GameObject.Find ("RoadRoller"), iTween.Hash ("x", -9.18,"y",-1.32, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		GameObject.Find("RoadRoller").GetComponent<SpriteRenderer>().enabled=true;
		rr_w1.GetComponent<SpriteRenderer>().enabled=true;
		rr_w2.GetComponent<SpriteRenderer>().enabled=true;
		lu1.SetActive (true);
		lu2.SetActive (true);
		lu3.SetActive (true);
		lu4.SetActive (true);
		if (GameManager.Instance.stamp) {
			GameManager.Instance.noOfStone = 1;
			stamp1.SetActive (true);
			iTween.MoveTo (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 69.34f, "y", -.71, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (2);
			rollerbtn.SetActive (true);
		}
	} 

	/// <summary>
	/// Shrinks seeds 0 to 6 to nothing, grows flowers 0 to 3 to full size over 1 second, and plays
	/// the Gud7 particles.
	/// </summary>
	public void Scale_flowers(){
		for (int i = 0; i < 7; i++) {
			iTween.ScaleTo (seeds [i], iTween.Hash ("x", 0, "y", 0, "time", 1, "easetype", iTween.EaseType.linear));
		}
		for (int i = 0; i < 4; i++) {
			iTween.ScaleTo (flowers [i], iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
		}
		GameObject.Find ("Gud7").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Runs the watering sequence of about 10 seconds. After 3 s the shower and water sound run for
	/// 3 s, and 2 s later the bottle moves to local (3.74, 0.59). After 2 more seconds the flowers
	/// replace the seeds and btn3 is enabled for the next stage.
	/// </summary>
	private IEnumerator Active_flowers(){
		yield return new WaitForSeconds (3f);
		GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("water").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("water").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (water_bottle, iTween.Hash ("x", 3.74, "y", .59, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		Scale_flowers ();
		btn3.GetComponent<Button>().interactable=true;
	}
	/// <summary>
	/// Waits through the 6 seconds of nextBtn's level 2 scroll, then shows the seed packet pulsing
	/// and plays the tip. The object name searched for ends with a space, and GameObject.Find needs
	/// an exact match.
	/// </summary>
	private IEnumerator Active_btns(){
		yield return new WaitForSeconds (6);
		seed_packet.SetActive (true);
		iTween.ScaleTo (seed_packet, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("Gardening_tip ").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Drops seven seeds in turn. Each step activates seeds[seedno], increments seedno, and moves
	/// the object named seeds, separate from the array, to the next spot. When seedno is 0 on
	/// entry, the packet top opens and the packet tilts first. It expects seedno to be 0: seven
	/// activations from 0 end at index 6 and leave seedno at 7, which the closing check needs. A
	/// larger start runs past a seven-entry array.
	/// </summary>
	private IEnumerator Active_seeds(){
		if (GameManager.Instance.seedno == 0) {
			yield return new WaitForSeconds (3.2f);
			iTween.RotateTo (GameObject.Find ("pakettop2"), iTween.Hash ("z", 15.062f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1);
			iTween.RotateTo (seed_packet, iTween.Hash ("z", -53.12f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		}
		yield return new WaitForSeconds (1);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", -.91f, "y", 1.23f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", .4f, "y", 1.23f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", -2.16f, "y", .56f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", -1.31f, "y", .56f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", -.46f, "y", .56f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", .51f, "y", .56f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		seeds [GameManager.Instance.seedno].SetActive (true);
		GameManager.Instance.seedno = GameManager.Instance.seedno + 1;
		yield return new WaitForSeconds (1);
		// With seedno at 7, the packet turns back upright through the JungleScene object's Animal,
		// and the seeds object moves off to x 3.81 over 2 seconds.
		if (GameManager.Instance.seedno == 7) {
			iTween.RotateTo (GameObject.Find("JungleScene").GetComponent<Animal>().seed_packet, iTween.Hash ("z",0, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("seeds"), iTween.Hash ("x", 3.81f, "y", .57f,"time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		// After 2 seconds the packet is hidden and the water bottle appears pulsing, ready for the
		// watering step.
		yield return new WaitForSeconds (2);
		seed_packet.SetActive (false);
		water_bottle.SetActive (true);
		iTween.ScaleTo(water_bottle,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	/// <summary>
	/// Finishes a stamp. 0.5 seconds into stamp1's 1-second descent, the stamp is sent back up to
	/// local y -0.97, and the line matching noOfStone (1 to 4) is revealed. A second later
	/// rollerbtn shows, add_st hides, and noOfStone increments. The new count picks the roller's
	/// next stop in Update; for example, 1 becomes 2 and the next drive heads for x 75.
	/// </summary>
	private IEnumerator Attach_stamps(){
		Debug.Log ("attach stamps coroutine");
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (stamp1, iTween.Hash ("y", -.97, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		if (GameManager.Instance.noOfStone == 1) {
			line1.SetActive (true);
		} else if (GameManager.Instance.noOfStone == 2) {
			line2.SetActive (true);
		} else if (GameManager.Instance.noOfStone == 3) {
			line3.SetActive (true);
		} else if (GameManager.Instance.noOfStone == 4) {
			line4.SetActive (true);
		}
		yield return new WaitForSeconds (1);
		rollerbtn.SetActive (true);
		add_st.SetActive (false);
		GameManager.Instance.noOfStone = GameManager.Instance.noOfStone + 1;
	}
	/// <summary>
	/// Called from Update when the trolley reaches its second stop. After 0.3 seconds, cow1, cow2
	/// and horse each get a Drag with their own pos, flag1 is cleared, and their colliders are
	/// enabled.
	/// </summary>
	private IEnumerator AttachDrag(){
	
		yield return new WaitForSeconds(0.3f);
		Debug.Log("In Drag");
		cow1.AddComponent<Drag>();
		cow2.AddComponent<Drag>();
		horse.AddComponent<Drag>();
		cow1.GetComponent<Drag>().pos=new Vector3(1.96f, 0.44f, 0);
		cow2.GetComponent<Drag>().pos=new Vector3(-0.08f, 0.98f, 0);
		horse.GetComponent<Drag>().pos =new Vector3(0.67f, -0.21f, 0);

		GameManager.Instance.flag1 = false;
		cow1.GetComponent<BoxCollider> ().enabled = true;
		cow2.GetComponent<BoxCollider>().enabled = true;
		horse.GetComponent<BoxCollider>().enabled = true;

	}
	/// <summary>
	/// Sound sequence: stops the trolley sound after 1 s, plays the animal tip 1 s later, and plays
	/// the cow sound 3 s after that.
	/// </summary>
	private IEnumerator playCow_moo(){
		yield return new WaitForSeconds (1);
		GameObject.Find("trollerS").GetComponent<AudioSource>().Stop();

		yield return new WaitForSeconds (1);
		GameObject.Find("animal_tip").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3);
		GameObject.Find("cow_moo").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Polls the move flags each frame. While a flag is set, its block steers an object toward a
	/// target x with MoveUpdate and keeps the wheels looping. When the x passes a threshold, the
	/// block clears the flag, stops the sound and wheel loops, and shows the next control. Each
	/// threshold sits a little short of its target, such as -73 for -72.6, so the check fires as
	/// the object closes in rather than needing an exact landing. The blocks are independent, so
	/// more than one can run in a frame.
	/// </summary>
	void Update()
	{

		// fg selects one of two trolley legs. The first stops near x -72.6 and calls the animals;
		// the second stops near -58.8 and makes them draggable. Releasing the button halfway
		// leaves fg unchanged, so the next press resumes the same leg.
		if (GameManager.Instance.move_troly) {
			if (GameManager.Instance.fg) {
				iTween.MoveUpdate (GameObject.Find ("Junglebg"), iTween.Hash ("x", -72.6f, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t1, iTween.Hash ("z", 45f, "speed", 80, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t2, iTween.Hash ("z", 45f, "speed", 80, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				if (GameObject.Find ("Junglebg").transform.localPosition.x > -73) {
					GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();	
					GameManager.Instance.move_troly = false;
					iTween.Stop (t1);
					iTween.Stop (t2);
					btn1.SetActive (false);
					btn2.SetActive (true);
					// Clearing fg sends every later trolley press to the second leg.
					GameManager.Instance.fg = false;

					iTween.ScaleTo (cow1, iTween.Hash ("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					// cow2 scales to x -1, so it pulses mirrored.
					iTween.ScaleTo (cow2, iTween.Hash ("x", -1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.ScaleTo (horse, iTween.Hash ("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					GameObject.Find ("cow_sheep").GetComponent<AudioSource> ().Play ();

				}
			} else {
				iTween.MoveUpdate (GameObject.Find ("Junglebg"), iTween.Hash ("x", -58.8f, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t1, iTween.Hash ("z",45f, "speed",80,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (t2, iTween.Hash ("z", 45f, "speed",80,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				if (GameObject.Find ("Junglebg").transform.localPosition.x > -59.2f) {
					GameManager.Instance.move_troly = false;
					GameObject.Find("trollerS").GetComponent<AudioSource>().Stop();
					iTween.Stop (t1);
					iTween.Stop (t2);
					// AttachDrag makes the animals draggable, and btn3 replaces btn2.
					StartCoroutine (AttachDrag ());
					Debug.Log ("64");
					btn2.SetActive (false);
					btn3.SetActive (true);

				}
			}
		}
		// Crane drive: steered toward local x 96.2 and stopped once past 95.
		if (GameManager.Instance.move_crane) {
			iTween.MoveUpdate (GameObject.Find ("crane"), iTween.Hash ("x", 96.2f, "time", 10, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.RotateBy (crane_t1, iTween.Hash ("z",-45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			iTween.RotateBy (crane_t2, iTween.Hash ("z", -45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));

			if(GameObject.Find("crane").transform.localPosition.x>95){
				GameObject.Find("tracter").GetComponent<AudioSource>().Stop();
				GameManager.Instance.move_crane=false;
				iTween.Stop(crane_t1);
				iTween.Stop(crane_t2);
			}

		}
		// Without stamp, the roller drives toward x 87.51 and stops past 83. With stamp, noOfStone
		// picks the stop: values 1 to 4 lead to x 72.9, 75, 76.9 and 78.8, each with a threshold
		// 0.2 to 0.6 short. After each stop rollerbtn hides and add_st appears for Add_stamps.
		if (GameManager.Instance.move_roadroller) {
			if (!GameManager.Instance.stamp) {
				iTween.MoveUpdate (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 87.51f, "time", 12, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (rr_w1, iTween.Hash ("z",-45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (rr_w2, iTween.Hash ("z", -45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				if(GameObject.Find("RoadRoller").transform.localPosition.x>83){
					
					GameObject.Find("RoadRollerS").GetComponent<AudioSource>().Stop();
					GameManager.Instance.move_roadroller=false;
					iTween.Stop(rr_w1);
					iTween.Stop(rr_w2);
				}
			} else {

				if (GameManager.Instance.noOfStone == 1) {
					iTween.MoveUpdate (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 72.9f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.RotateBy (rr_w1, iTween.Hash ("z",-45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					iTween.RotateBy (rr_w2, iTween.Hash ("z", -45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					if (GameObject.Find ("RoadRoller").transform.localPosition.x > 72.3) {
						GameManager.Instance.move_roadroller = false;
						GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Stop ();
						iTween.Stop (rr_w1);
						iTween.Stop (rr_w2);
						rollerbtn.SetActive (false);
						add_st.SetActive (true);
					}
				}
				if (GameManager.Instance.noOfStone == 2) {
					iTween.MoveUpdate (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 75f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.RotateBy (rr_w1, iTween.Hash ("z",-45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					iTween.RotateBy (rr_w2, iTween.Hash ("z", -45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					if (GameObject.Find ("RoadRoller").transform.localPosition.x > 74.7) {
						GameManager.Instance.move_roadroller = false;
						GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Stop ();
						iTween.Stop (rr_w1);
						iTween.Stop (rr_w2);
						rollerbtn.SetActive (false);
						add_st.SetActive (true);
					}
				}
				if (GameManager.Instance.noOfStone == 3) {
					iTween.MoveUpdate (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 76.9f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.RotateBy (rr_w1, iTween.Hash ("z",-45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					iTween.RotateBy (rr_w2, iTween.Hash ("z", -45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					if (GameObject.Find ("RoadRoller").transform.localPosition.x > 76.7) {
						GameManager.Instance.move_roadroller = false;
						GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Stop ();
						iTween.Stop (rr_w1);
						iTween.Stop (rr_w2);
						rollerbtn.SetActive (false);
						add_st.SetActive (true);
					}
				}
				if (GameManager.Instance.noOfStone == 4) {
					iTween.MoveUpdate (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 78.8f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.RotateBy (rr_w1, iTween.Hash ("z",-45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					iTween.RotateBy (rr_w2, iTween.Hash ("z", -45f, "speed",50,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					if (GameObject.Find ("RoadRoller").transform.localPosition.x > 78.4) {
						GameManager.Instance.move_roadroller = false;
						GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Stop ();
						iTween.Stop (rr_w1);
						iTween.Stop (rr_w2);
						rollerbtn.SetActive (false);
						add_st.SetActive (true);
					}
				}
				// Fifth pass: the flag is cleared first, so this branch runs once. The roller goes
				// to x 87.51, Gud8 plays, btn3 is enabled, and level rises. Reached after
				// nextBtn's level 6 branch, level goes from 6 to 7, so the next nextBtn press
				// leaves the scene.
				if (GameManager.Instance.noOfStone == 5) {
					GameManager.Instance.move_roadroller = false;
					iTween.MoveTo (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 87.51f,"y",-.71f, "time", 4, "islocal", true, "easetype", iTween.EaseType.linear));
					if (GameObject.Find ("RoadRoller").transform.localPosition.x > 85) {
						GameObject.Find ("RoadRollerS").GetComponent<AudioSource> ().Stop ();
					}
					rollerbtn.SetActive (false);
					add_st.SetActive (false);
					GameObject.Find ("Gud8").GetComponent<ParticleSystem> ().Play ();
					GameManager.Instance.level++;
					btn3.GetComponent<Button>().interactable=true;
				}	
			}
		}
		// The mud loader has one stop per noOfmud: values 1 to 4 lead to x 75.9, 78.88, 80.55 and
		// 83.17, each ended past a threshold just short of it. After each stop mudbtn hides and
		// Throw_mudbtn appears. Only the first stop also sets the throw button interactable.
		if (GameManager.Instance.move_mudLoader) {
			if (GameManager.Instance.noOfmud == 1) {
				Debug.Log("In no of mud 1");
				iTween.MoveUpdate (GameObject.Find ("Loader2"), iTween.Hash ("x", 75.9, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (mud_w1, iTween.Hash ("z",-45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w2, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w3, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				if (GameObject.Find ("Loader2").transform.localPosition.x > 75.5) {
					GameManager.Instance.move_mudLoader = false;
						GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
					mudbtn.SetActive (false);
					Throw_mudbtn.SetActive (true);
					Throw_mudbtn.GetComponent<Button> ().interactable = true;
					iTween.Stop (mud_w1);
					iTween.Stop (mud_w2);
					iTween.Stop (mud_w3);
				}
			}
			if (GameManager.Instance.noOfmud == 2) {
				mudbtn.GetComponent<Button> ().interactable = true;
				iTween.MoveUpdate (GameObject.Find ("Loader2"), iTween.Hash ("x", 78.88, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (mud_w1, iTween.Hash ("z",-45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w2, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w3, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				if (GameObject.Find ("Loader2").transform.localPosition.x > 78) {
					GameManager.Instance.move_mudLoader = false;
						GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
					mudbtn.SetActive (false);
					Throw_mudbtn.SetActive (true);
					iTween.Stop (mud_w1);
					iTween.Stop (mud_w2);
					iTween.Stop (mud_w3);
				}
			}
			if (GameManager.Instance.noOfmud == 3) {
				mudbtn.GetComponent<Button> ().interactable = true;
				iTween.MoveUpdate (GameObject.Find ("Loader2"), iTween.Hash ("x", 80.55f, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (mud_w1, iTween.Hash ("z",-45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w2, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w3, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				if (GameObject.Find ("Loader2").transform.localPosition.x > 80) {
					GameManager.Instance.move_mudLoader = false;
						GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
					mudbtn.SetActive (false);
					Throw_mudbtn.SetActive (true);
					iTween.Stop (mud_w1);
					iTween.Stop (mud_w2);
					iTween.Stop (mud_w3);
				}
			}
			if (GameManager.Instance.noOfmud == 4) {
				mudbtn.GetComponent<Button> ().interactable = true;
				iTween.MoveUpdate (GameObject.Find ("Loader2"), iTween.Hash ("x", 83.17, "time", 6, "islocal", true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (mud_w1, iTween.Hash ("z",-45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w2, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w3, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				if (GameObject.Find ("Loader2").transform.localPosition.x > 82.9f) {
					GameManager.Instance.move_mudLoader = false;
						GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
					mudbtn.SetActive (false);
					Throw_mudbtn.SetActive (true);
					iTween.Stop (mud_w1);
					iTween.Stop (mud_w2);
					iTween.Stop (mud_w3);
				}
			}
			// After the fourth dump the loader leaves. The MoveTo to x 91.2 and the roller's move
			// to 69.34 are issued every frame until Loader2 passes x 90, because the flag stays
			// set until then.
			if (GameManager.Instance.noOfmud == 5) {
				mudbtn.GetComponent<Button> ().interactable = true;
				iTween.MoveTo (GameObject.Find ("Loader2"), iTween.Hash ("x", 91.2, "y", -1.32,"time", 3, "islocal",true, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (mud_w1, iTween.Hash ("z",-45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w2, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (mud_w3, iTween.Hash ("z", -45f, "speed",60,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
				mudbtn.SetActive (false);
				Throw_mudbtn.SetActive (false);
				iTween.MoveTo (GameObject.Find ("RoadRoller"), iTween.Hash ("x", 69.34f, "y", -.71, "time", 3, "islocal", true, "easetype", iTween.EaseType.linear));
				if (GameObject.Find ("Loader2").transform.localPosition.x > 90) {
					GameManager.Instance.move_mudLoader = false;
					GameObject.Find ("trollerS").GetComponent<AudioSource> ().Stop ();
					iTween.Stop (mud_w1);
					iTween.Stop (mud_w2);
					iTween.Stop (mud_w3);
					// At the end of the mud pass, the carried mud is swapped for luk, and the
					// loader and its parts are hidden and moved back to local x -9.18. noOfmud
					// then returns to 1 and is_mud turns false, so the next pass uses luk and the
					// lu piles. After that pass is_mud stays false, so only rollerbtn is shown.
					if (GameManager.Instance.is_mud) {
						mud.SetActive (false);
						luk.SetActive (true);
						GameObject.Find ("Loader2").GetComponent<SpriteRenderer> ().enabled = false;
						loader_top.GetComponent<SpriteRenderer> ().enabled = false;
						mud_w1.GetComponent<SpriteRenderer> ().enabled = false;
						mud_w2.GetComponent<SpriteRenderer> ().enabled = false;
						mud_w3.GetComponent<SpriteRenderer> ().enabled = false;
						luk.GetComponent<SpriteRenderer> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("Loader2"), iTween.Hash ("x",-9.18, "y", -1.32,"time", 2, "islocal",true, "easetype", iTween.EaseType.linear));
						GameManager.Instance.noOfmud = 1;
						GameManager.Instance.is_mud = false;
					}
					rollerbtn.SetActive (true);
				}
			}
		}



	}
}
