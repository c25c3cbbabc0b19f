/*
 * Lets the player drag scene objects with the mouse and runs a staged sequence of scene tasks from
 * where they are dropped. On each press, a shared "Indicator" sprite moves to a hint spot chosen
 * from the object's name and GameManager flags. On each drag frame, the object follows the cursor
 * and is tested against hard-coded drop rectangles. On each release, the object snaps back and the
 * indicator is re-aimed. A successful drop destroys this component, so the object stays where it
 * was tweened and gets no more mouse callbacks. Progress lives in the GameManager singleton
 * (counter, cut, bolt_no, tree flags, pos_mal, flag1, flag2), stages call into the Animal
 * component on "JungleScene", and the required BoxCollider is what lets Unity send the mouse
 * callbacks at all.
 */
using UnityEngine ;
using UnityEngine.UI ;
using System ;

//Drag 物体拖动类↓
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	/// <summary>
	/// Only its z is used: it is the depth passed to ScreenToWorldPoint both on press and on every
	/// drag frame. Because both conversions use the same depth, the offset taken at press stays
	/// valid for the whole drag.
	/// </summary>
	private Vector3 screenPoint; 

	/// <summary>
	/// Set on press and added back on every drag frame, so the object keeps its grip point instead
	/// of jumping its pivot onto the cursor. Example: an object at (3, 1) pressed where the cursor
	/// maps to (2.5, 0.8) gives (0.5, 0.2), and a later cursor point of (4, 2) puts the object at
	/// (4.5, 2.2).
	/// </summary>
	private Vector3 offset;


	/// <summary>
	/// Unity calls this once when the button goes down over this object's collider. It stores the
	/// start position for OnMouseUp to restore, then runs several independent switches on the
	/// object's name. A later switch that matches overwrites the Indicator spot set by the counter
	/// block, so the name-specific spot wins. For "Hammer" it also enables the collider of the next
	/// bolt.
	/// </summary>
	void OnMouseDown()
	{
		
		//offset值,穿透点距离坐标中心的位移，就是为了计算出现的偏移值↓
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Hidden for the length of the drag; OnMouseUp shows it again.
		Cursor.visible = false;
		// Subscribers run before hand and is_old_position are updated, so at this point they still
		// see the values left by the previous interaction.
		if (ActionDownEvent != null)
		{
			ActionDownEvent ();
		}
		// OnMouseUp moves the object back to this point, so any drop that does not destroy this
		// component returns the object to where this press began. The field is shared, so it
		// always holds the most recent press on any Drag object.
		GameManager.Instance.is_old_position = transform.position;
		// hand stays true until release, so the hand check just below passes on every press.
		GameManager.Instance.hand = true;
		// A successful drop hides the indicator; pressing any draggable object shows it again.
		GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		//touch the item 
		if (GameManager.Instance.hand) {
			// counter is the shared progress count. Below 7, the hint goes to the first target
			// spot; from 7 to 10 it goes to the second; from 11 up, this block leaves the
			// indicator where it was. Example: counter 8 places it at (5.69, -1.45) with a looping
			// ping-pong scale to 1.2 over 0.1 s. These thresholds match the drops that slide in
			// movbtn and nextbtn.
			if (GameManager.Instance.counter < 7) {
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-4.28f, -1.61f);
				iTween.ScaleTo (GameObject.Find ("Indicator"),
				               iTween.Hash ("x", 1.2f,
				            "y", 1.2f,
				            "time", 0.1f,
				            "easetype", iTween.EaseType.linear,
				            "looptype",  iTween.LoopType.pingPong));

				

			} else if (GameManager.Instance.counter < 11) {
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (5.69f, -1.45f);
				iTween.ScaleTo (GameObject.Find ("Indicator"),
			               iTween.Hash ("x", 1.2f,
			            "y", 1.2f,
			            "time", 0.1f,
			            "easetype", iTween.EaseType.linear,
			            "looptype", iTween.LoopType.pingPong));


			}
		}//hand....


				
		// pos_mal stays true until the Animal drop in OnMouseDrag brings counter to 3. While it is
		// true, all three animals point the hint at the same spot, (20.89, 0.33), and are scaled
		// back to 1. After that, each animal gets its own spot.
		if (GameManager.Instance.pos_mal) {

			switch(transform.name){
			case "Cow":{
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (20.89f, 0.33f);
					iTween.ScaleTo (GameObject.Find ("Indicator"),
					               iTween.Hash ( "scale",new Vector3(1.0f,1.0f,1.0f),
					                             "Time",0.1f
					              ));
					
				break;
				}
			case "Cow2":{
				
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (20.89f, 0.33f);
					iTween.ScaleTo (GameObject.Find ("Indicator"),
					               iTween.Hash ( "scale",new Vector3(1.0f,1.0f,1.0f),
					                             "Time",0.1f
					              ));
					

				break;
				}
			case "horse2":{
				
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (20.89f, 0.33f);
					iTween.ScaleTo (GameObject.Find ("Indicator"),
					               iTween.Hash ( "scale",new Vector3(1.0f,1.0f,1.0f),
					                             "Time",0.1f
					              ));

				break;
				}
			}


		} else {
			switch (transform.name) {
			

			// No scale tween is started in this branch, so the indicator keeps whatever scale it
			// already has.
			case "Cow":{
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (2.1f,1.53f);
					
					break;
				}
			case "Cow2":{
				
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (1.58f,2.53f);
					
				break;
				}
			case "horse2":{
				
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (0.58f,0.65f);
					
				
					break;
				}
			
			}//switch....
				
		}//else...


		// For the saw, the tree flags pick the current tree and cut picks the stage on it. Odd
		// stages aim higher than even ones: cut 1 gives (42.88, 2.37) and cut 2 gives (42.88,
		// 0.25). The chain is else-if, so at most one spot is set. A cut outside 1 to 8, or a flag
		// that does not match the stage, leaves the earlier spot in place.
		switch (transform.name) {
			

		case "saw":{
				

				if (GameManager.Instance.tree1 && GameManager.Instance.cut==1){


						Debug.Log ("saw in 1");

					Debug.Log("tree1:"+ GameManager.Instance.tree1);

						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (42.88f,2.37f);

				}
				else if(GameManager.Instance.tree1 && GameManager.Instance.cut==2){


					Debug.Log ("saw in 2");


					 Debug.Log("tree1:"+ GameManager.Instance.tree1);
				
						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (42.88f,0.25f);

				}
				else if(GameManager.Instance.tree2 && GameManager.Instance.cut==3){


						Debug.Log ("saw in 3");
					Debug.Log("tree1:"+ GameManager.Instance.tree1);
					Debug.Log("tree2:"+ GameManager.Instance.tree2);

						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (47.84f,1.9f);
				}
				else if(GameManager.Instance.tree2 && GameManager.Instance.cut==4){


						Debug.Log ("saw in 4");
					
						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (47.88f,-0.31f);

				}
				else if(GameManager.Instance.tree3 && GameManager.Instance.cut==5){


						Debug.Log ("saw in 5");
					
						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (52.02f,1.87f);

				}
				else if(GameManager.Instance.tree3 && GameManager.Instance.cut==6){


						Debug.Log ("saw in 6");
					
						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (52.02f,-0.42f);
				

				}
				else if(GameManager.Instance.tree4 && GameManager.Instance.cut==7){


						Debug.Log ("saw in 7");
					
						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (56.78f,1.59f);
				

				}
				else if(GameManager.Instance.tree4 && GameManager.Instance.cut==8){


						Debug.Log ("saw in 8");
					
						GameObject.Find ("Indicator").transform.localPosition = new Vector3 (56.87f,-0.65f);
				

				}

				
				break;
				
			}
			
			
		}

		// T1middle and T2middle share one hint spot, and T3middle and T4middle share another. This
		// matches the two drop rectangles that flag2 selects between in the cut 9 stage of
		// OnMouseDrag.
		switch (transform.name) {
			
			
			case "T1middle":{
				
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (46.86f,-0.04f);
				
				
				break;
			}
			case "T2middle":{
				
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (46.86f,-0.04f);
				
				
				break;
			}
		case "T3middle":{
				
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (56.31f,0.23f);
				
				
				break;
			}
		case "T4middle":{
				
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (56.31f,0.23f);
				
				
				break;
			}
			
			
			
			
		}


//for troller...................

		switch (transform.name) {
			
		// Each trolley part maps to a fixed hint spot. Names grouped in one case share a spot
		// here, but they get separate spots on release.
		case "L1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.74f,1.81f);
				
			break;
			}
		case "L6 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.35f,1.67f);
				
			break;
			}
		case "R2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.59f,1.58f);
				
			break;
			}
		case "R1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.52f,1.15f);
				
			break;
			}
		case "Lb1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.58f,1.32f);
				
			break;
			}
		case "RB1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.33f,1.03f);
				
			break;
			}
		case "L2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.08f,0.38f);
				
			break;
			}
		case "L4 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.11f,-0.61f);
				
			break;
			}
		case "L3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.39f,0.18f);
				
			break;
			}
		case "L5 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.42f,-0.61f);
				
			break;
			}
		case "Lb2 (1)":case "Lb3 (1)":case "RB2 (1)":case "RB3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.03f,0.32f);
				
			break;
			}
		case "R3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.13f,0.66f);
				
			break;
			}
		case "R5 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.1f,-0.23f);
				
			break;
			}
		case "R4 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.78f,0.51f);
				
			break;
			}
		case "R6 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.7f,-0.3f);
				
			break;
			}
		case "c1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.2f,0.4f);
				
			break;
			}
		case "c2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.81f,0.22f);
				
			break;
			}
		case "c3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.09f,0.47f);
				
			break;
			}
		case "fronttop (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.07f,2.06f);
				
			break;
			}
		case "fan (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.04f,1.61f);
				
			break;
			}
		case "fronttopGrill (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.99f,2.13f);
				
			break;
			}
		case "frontbottomGrill (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.39f,1.14f);
				
			break;
			}
		case "window (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.1f,-0.1f);
				
			break;
			}
		case "front (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.09f,0.74f);
				
			break;
			}
		case "Door (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.4f,0.33f);
				
			break;
			}
		case "door_handle1 (1)":case "door_handle2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.78f,-0.04f);
				
			break;
			}
		case "ster (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.47f,-0.88f);
				
			break;
			}
		case "clip1R (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.17f,0.13f);
				
			break;
			}
		case "clip2R (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.22f,-0.13f);
				
			break;
			}
		case "clip3L (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.45f,0.16f);
				
			break;
			}
		case "clip4L (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.45f,-0.13f);
				
			break;
			}
		// bolt_no selects both the hint spot and which entry of Animal.bolts gets its BoxCollider
		// enabled, so only the bolt for the current step can be pressed. The mapping is out of
		// order: bolt_no 1 enables bolts[6] and bolt_no 4 enables bolts[1]. The highest index used
		// is 30, so bolts needs at least 31 entries. Values outside 0 to 30 change nothing, and
		// bolt_no is only read in this class.
		case "Hammer":{
				
				
			switch (GameManager.Instance.bolt_no) {
				
			case 0:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.05f,0.97f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [0].GetComponent<BoxCollider> ().enabled = true;

				break;
				}

			case 1:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.39f,0.84f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [6].GetComponent<BoxCollider> ().enabled = true;

				break;
				}

			case 2:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.90f,0.00f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [2].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 3:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.34f,0.05f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [3].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 4:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.59f,2.15f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [1].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 5:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.57f,1.61f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [7].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 6:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.04f,0.44f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [14].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 7:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.32f,0.77f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [5].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 8:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.40f,0.01f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [4].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 9:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (67.96f,0.61f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [15].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 10:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.37f,0.78f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [12].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 11:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.32f,0.01f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [13].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 12:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.59f,0.42f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [16].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 13:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.01f,0.81f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [8].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 14:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.32f,0.99f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [9].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 15:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.01f,-0.04f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [11].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 16:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.39f,-0.07f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [10].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 17:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.77f,1.06f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [17].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 18:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.75f,0.52f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [23].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 19:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.68f,-0.62f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [24].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 20:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.50f,0.54f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [21].GetComponent<BoxCollider> ().enabled = true;

				break;
				}

			case 21:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.69f,-0.52f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [22].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 22:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.93f,2.04f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [19].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 23:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.62f,1.99f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [20].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 24:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.27f,0.00f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [27].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 25:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (68.32f,-0.93f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [29].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 26:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.33f,-0.07f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [28].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 27:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.41f,1.11f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [18].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 28:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.36f,-0.98f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [30].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 29:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.62f,-0.35f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [26].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			case 30:{
									
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (69.65f,0.78f);
				GameObject.Find ("JungleScene").GetComponent<Animal> ().bolts [25].GetComponent<BoxCollider> ().enabled = true;

				break;
				}
			
			}
				
			break;
			}
			
		}

//for troller ends...

	
	}


	//鼠标拖动时调用
	private void OnMouseDrag()
	{
		// Unity calls this every frame while the button is held after a press on this object. The
		// object is moved first, then each switch tests the new position against its drop
		// rectangle. All bounds are strict, so a point exactly on an edge misses. World position
		// is tested everywhere except the flag1-false Animal branch and the cut 9 stage, which
		// test localPosition.
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		//obj拖动到新的世界坐标
		transform.position = currentPosition;




		// Raised after the move, so subscribers read the object's new position.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent ();
		}



		switch (transform.name) {
			
		// Drop zone for seeds: world x between -2.76 and 2.29, and y between -2.12 and -0.01. The
		// tool case below tests the same rectangle.
		case "seeds":{
				

				if(gameObject.transform.position.x > -2.76f){

					if(gameObject.transform.position.x < 2.29f){

						if(gameObject.transform.position.y > -2.12f){
							if(gameObject.transform.position.y < -0.01f){

								// Destroying this component stops further drag callbacks and keeps
								// OnMouseUp from snapping the object back to is_old_position.
								// Unity delays the destruction until the end of the frame, so the
								// rest of this call still runs.
								Destroy(gameObject.GetComponent<Drag>());
								iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.1f));
								iTween.MoveTo(GameObject.Find("JungleScene").GetComponent<Animal>().seed_packet,iTween.Hash("x",-2.09f,"y",1.23f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								// The coroutine is started by name on the Animal component, so it
								// belongs to that component rather than this one, which is being
								// destroyed. The string must match a method on Animal exactly.
								GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("Active_seeds");
							}
						}
					}

				}
				break;
				}
			

		}

		switch (transform.name) {
			
		// Uses the same rectangle as seeds, but tweens water_bottle and starts Active_flowers
		// instead.
		case "tool":{
				

				if(gameObject.transform.position.x > -2.76f){

					if(gameObject.transform.position.x < 2.29f){

						if(gameObject.transform.position.y > -2.12f){
							if(gameObject.transform.position.y < -0.01f){

								Destroy(gameObject.GetComponent<Drag>());
								iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.1f));
								iTween.MoveTo(GameObject.Find("JungleScene").GetComponent<Animal>().water_bottle,iTween.Hash("x",-1.77f,"y",0.83f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("Active_flowers");
							}
						}
					}

				}
				break;
				}
			

		}//swithc
		

		switch (transform.tag) {
			
		// Drop zone for item-tagged objects: world x from -2.0 to 1.67, and y from -3.91 to -1.64.
		// An accepted item is tweened to pos, parented under back_trolly so it follows that
		// object, and counted in counter.
		case "item":{
				
				if(gameObject.transform.position.x > -2.0f){

					if(gameObject.transform.position.x < 1.67f){

						if(gameObject.transform.position.y > -3.91f){
							if(gameObject.transform.position.y < -1.64f){
								GameObject.Find("Gud123").GetComponent<ParticleSystem>().Play();
								Debug.Log("2");
								GameObject.Find ("item_selected").GetComponent<AudioSource> ().Play ();

								iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.1f));
							iTween.MoveTo(gameObject,iTween.Hash("position",pos,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
							Destroy(gameObject.GetComponent<Drag>());
							GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
							gameObject.transform.parent = GameObject.Find ("back_trolly").transform;
							GameManager.Instance.counter++;



							// These are equality tests, so each button slides only on the drop
							// that lands exactly on 7 or 11. Both slide to local y -282 over 1 s.
							if(GameManager.Instance.counter==7){
							iTween.MoveTo(GameObject.Find("movbtn"),iTween.Hash("y",-282.0f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								
							}
							if(GameManager.Instance.counter==11){
								iTween.MoveTo(GameObject.Find("nextbtn"),iTween.Hash("y",-282.0f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								
							}



							}


						}
					}

				}
				break;
				}
			
		}

		switch (transform.tag) {
			
		case "Animal":{
				Debug.Log("flag1:"+ GameManager.Instance.flag1);
				// With flag1 set, the animal is loaded. The world rectangle is x 0.18 to 5.05 and
				// y -1.99 to 0.83. The animal shrinks to 0.7 and loses its collider, so it cannot
				// be picked again. It is parented to Loader and counter rises. At 3, pos_mal turns
				// false, which changes the animal hint spots in both OnMouseDown and OnMouseUp.
				if(GameManager.Instance.flag1){
										

				if(gameObject.transform.position.x > 0.18f){

					if(gameObject.transform.position.x < 5.05f){

						if(gameObject.transform.position.y > -1.99f){
								if(gameObject.transform.position.y < 0.83f){
								Debug.Log("2");
								iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.7f,0.7f,1.0f),"time",0.1f));
								iTween.MoveTo(gameObject,iTween.Hash("position",pos,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								gameObject.transform.parent = GameObject.Find ("Loader").transform;
								GameManager.Instance.counter++;
								if(GameManager.Instance.counter==3){
										GameManager.Instance.pos_mal=false;
								}
						}

						}
					}

				}
				}
				else{
								// With flag1 clear, the rectangle is in localPosition, x -4.68 to
								// 0.62 and y -1.67 to 2.23, so it is measured relative to the
								// object's current parent.
								if(gameObject.transform.localPosition.x > -4.68f){

					if(gameObject.transform.localPosition.x < 0.62f){

						if(gameObject.transform.localPosition.y > -1.67f){
								if(gameObject.transform.localPosition.y < 2.23f){
								Debug.Log("3");
									// The sorting orders are set on Cow and Cow2 by name,
									// whichever animal is being dropped.
									GameObject.Find("Cow").GetComponent<SpriteRenderer>().sortingOrder=4;
									GameObject.Find("Cow2").GetComponent<SpriteRenderer>().sortingOrder=4;
								// islocal makes pos a local position here, unlike the world-space
								// use in the flag1 branch. The move also takes only 0.1 s.
								iTween.MoveTo(gameObject,iTween.Hash("position",pos,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
								Destroy(gameObject.GetComponent<Drag>());

								// Cow, Cow2 and horse2 each fire their own particle system. Any
								// other Animal name fires none but is still accepted.
								switch (transform.name) {
		

			case "Cow":{
				
				GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();

				
				break;
				}
			case "Cow2":{
				
				GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play();

				
				break;
				}
			case "horse2":{
				
				GameObject.Find("Gud6").GetComponent<ParticleSystem>().Play();

				
				break;
				}
			
			}//switch
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								gameObject.transform.parent = GameObject.Find ("ground").transform;
								// In this phase counter counts down, one step per accepted animal,
								// toward the zero test below.
								GameManager.Instance.counter--;
								Debug.Log(GameManager.Instance.counter);
						}

						}
					}

				}

								// This test sits outside the rectangle checks, so it runs on any
								// drag frame of an Animal while flag1 is clear and counter is 0,
								// not only after a drop. It slides Loader and Junglebg left over 8
								// s, spins w1 and w2 in a loop at speed 80, and starts Animal's
								// playCow_moo.
								if(GameManager.Instance.counter==0){
										iTween.MoveTo(GameObject.Find("Loader"),
				              				 iTween.Hash("x",-43.2f,
				             			 				"y",-0.4f,
				             						   "time",8.0f,
				             						"easetype",iTween.EaseType.linear));

										GameObject.Find("trollerS").GetComponent<AudioSource>().Play();

										iTween.MoveTo(GameObject.Find("Junglebg"),
				             			 iTween.Hash("x",-55.6f,
				             			 				"y",-0.4f,
				             			 				"time",8.0f,
				             			 				"islocal",true,
				             						"easetype",iTween.EaseType.linear));



					              		iTween.RotateBy(GameObject.Find("w1"),
				            				  	iTween.Hash("z",45.0f,
				            			 					"speed",80.0f,
											"looptype",iTween.LoopType.loop,
				            			 					"easetype",iTween.EaseType.linear));



				              			iTween.RotateBy(GameObject.Find("w2"),
				             				 iTween.Hash("z",45.0f,
				             			 					"speed",80.0f,
				             								"looptype",iTween.LoopType.loop,
				             			 					"easetype",iTween.EaseType.linear));
				             								GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("playCow_moo");


								}
				}

				break;
				}
			
		}



		switch (transform.tag) {
			
		case "Trees":{
				
				
				// Raised to 15 on every drag frame of a Trees-tagged object so the saw draws on
				// top while held. An accepted cut lowers it to 10 on odd stages and 5 on even
				// ones.
				GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=15;


				// cut selects one of eight small rectangles, one per stage. Stages 1 and 2 lie
				// left, 3 and 4 right, 5 and 6 left, 7 and 8 right. Each accepted cut parks the
				// saw, shakes it for 5 s, plays that stage's particle p1 to p8 and the saw sound,
				// and calls Animal.Cutting_Tree. The checks are separate ifs, so each later one
				// reads cut again after Cutting_Tree has run.
				if(GameManager.Instance.cut==1){
					



				// Stage 1 rectangle: x -3.37 to -2.21, y 1.60 to 2.48.
				if(gameObject.transform.position.x > -3.37f){

					if(gameObject.transform.position.x < -2.21){

						if(gameObject.transform.position.y > 1.60f){
							if(gameObject.transform.position.y < 2.48f){
									Debug.Log("in Rect");
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=10;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",-2.73f,"y",1.84f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p1").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",-2.73f,"y",2.0f,"time",2.0f,"easetype",iTween.EaseType.linear));
								

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
						}

						}
					}

				}
				}
				if(GameManager.Instance.cut==2){
					
							Debug.Log("in else");
					
					Debug.Log("tree1:"+ GameManager.Instance.tree1);

					
				if(gameObject.transform.position.x > -2.99f){

					if(gameObject.transform.position.x < -1.82f){

						if(gameObject.transform.position.y > -0.70f){
							if(gameObject.transform.position.y < 0.11f){
								
									Debug.Log("in Rect2");

								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=5;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",-2.34f,"y",-0.34f,"time",2.0f,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								// Even stages finish a tree. Here tree1 gives way to tree2, and
								// stages 4, 6 and 8 move on to tree3, tree4 and then no tree.
								// These flags drive the saw hints in OnMouseDown and OnMouseUp.
								GameManager.Instance.tree1 = false;
								GameManager.Instance.tree2 = true;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",-2.34f,"y",-0.2f,"time",2.0f,"easetype",iTween.EaseType.linear));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								
								}


						}
					}

				}
				}
				if(GameManager.Instance.cut==3){
					
									Debug.Log("in Drag3");
							
				// Stage 3 rectangle: x 2.03 to 3.24, y 1.16 to 1.73. The saw is sent with islocal,
				// and the second MoveTo without it.
				if(gameObject.transform.position.x > 2.03f){

					if(gameObject.transform.position.x < 3.24f){

						if(gameObject.transform.position.y > 1.16f){
							if(gameObject.transform.position.y < 1.73f){
								
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=10;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",2.64f,"y",1.43f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p3").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),
								              iTween.Hash("x",2.64f,
								             "y",1.55f,
								             "time",2.0f,
								             "easetype",iTween.EaseType.linear
								              ));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								}


						}
					}

				}
				}
				if(GameManager.Instance.cut==4){
									
							
				// Stage 4 rectangle: x 2.12 to 3.1, y -1.09 to -0.45.
				if(gameObject.transform.position.x > 2.12f){

					if(gameObject.transform.position.x < 3.1f){

						if(gameObject.transform.position.y > -1.09f){
							if(gameObject.transform.position.y < -0.45f){
								
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=5;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",2.63f,"y",-0.72f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								GameManager.Instance.tree2 = false;
								GameManager.Instance.tree3 = true;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p4").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),
								              iTween.Hash("x",2.63f,
								             "y",-0.65f,
								             "time",2.0f,
								             "easetype",iTween.EaseType.linear
								              ));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								}


						}
					}

				}
				}
				if(GameManager.Instance.cut==5){
					
										
				// Stage 5 rectangle: x -2.71 to -1.61, y 1.04 to 1.8.
				if(gameObject.transform.position.x > -2.71f){

					if(gameObject.transform.position.x < -1.61f){

						if(gameObject.transform.position.y > 1.040f){
							if(gameObject.transform.position.y < 1.8f){
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=10;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",-2.13f,"y",1.42f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p5").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),
								              iTween.Hash("x",-2.13f,
								             "y",1.5f,
								             "time",2.0f,
								             "easetype",iTween.EaseType.linear
								              ));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								}


						}
					}

				}
				}
				if(GameManager.Instance.cut==6){
									
										
				// Stage 6 rectangle: x -2.57 to -1.49, y -1.23 to -0.53.
				if(gameObject.transform.position.x > -2.57f){

					if(gameObject.transform.position.x < -1.49f){

						if(gameObject.transform.position.y > -1.23f){
							if(gameObject.transform.position.y < -0.53f){
								
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=5;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",-2.11f,"y",-0.89f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								GameManager.Instance.tree3 = false;
								GameManager.Instance.tree4 = true;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p6").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),
								              iTween.Hash("x",-2.11f,
								             "y",-0.7f,
								             "time",2.0f,
								             "easetype",iTween.EaseType.linear
								              ));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								}


						}
					}

				}
				}
				if(GameManager.Instance.cut==7){
									
										
				// Stage 7 rectangle: x 2.07 to 3.19, y 0.84 to 1.54.
				if(gameObject.transform.position.x > 2.07f){

					if(gameObject.transform.position.x < 3.19f){

						if(gameObject.transform.position.y > 0.84f){
							if(gameObject.transform.position.y < 1.54f){
								
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=10;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",2.61f,"y",1.18f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p7").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),
								              iTween.Hash("x",2.61f,
								             "y",1.3f,
								             "time",2.0f,
								             "easetype",iTween.EaseType.linear
								              ));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								}


						}
					}

				}
				}
				if(GameManager.Instance.cut==8){
					
										
				if(gameObject.transform.position.x > 2.13f){

					if(gameObject.transform.position.x < 3.19f){

						if(gameObject.transform.position.y > -1.50f){
							if(gameObject.transform.position.y < -0.88f){
								
								GameObject.Find("saw").GetComponent<SpriteRenderer>().sortingOrder=5;
								iTween.MoveTo(GameObject.Find("saw"),iTween.Hash("x",2.6f,"y",-1.16f,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								// After the last stage no tree flag is set, so the saw hint in
								// OnMouseDown sets nothing and OnMouseUp uses its x 50.11 spot.
								GameManager.Instance.tree4 = false;
								iTween.ShakeRotation(GameObject.Find("saw"),iTween.Hash("amount",new Vector3(5.0f,5.0f,5.0f),"time",5.0f,"islocal",true,"easetype",iTween.EaseType.spring));
								GameObject.Find("p8").GetComponent<ParticleSystem>().Play();
								GameObject.Find("saw_sound").GetComponent<AudioSource>().Play();
								iTween.MoveTo(GameObject.Find("saw"),
								              iTween.Hash("x",2.6f,
								             "y",-1.0f,
								             "time",2.0f,
								             "easetype",iTween.EaseType.linear
								              ));
							

								GameObject.Find("JungleScene").GetComponent<Animal>().Cutting_Tree();
								
								

								
								}


						}
					}

				}
				
				
				
				}
				break;
			}
		}


		// Stage 9 loads trunk pieces instead of cutting. It sits outside the switch above, so it
		// is tested on its own, and flag2 decides which of two rectangles is live.
		if (transform.tag == "Trees") {
		switch (GameManager.Instance.cut) {
			
		case 9:{
				
				// With flag2 set, the local rectangle is x -0.42 to 3.54 and y -1.79 to 0.19. The
				// piece moves to pos locally, is parented to troller, loses its collider and adds
				// one to counter.
				if(GameManager.Instance.flag2){
				
				if(gameObject.transform.localPosition.x > -0.42f){

					if(gameObject.transform.localPosition.x < 3.54){

						if(gameObject.transform.localPosition.y > -1.79f){
							if(gameObject.transform.localPosition.y < 0.19f){

								GameObject.Find("T1middle").GetComponent<SpriteRenderer>().sortingOrder=14;
									GameObject.Find("T2middle").GetComponent<SpriteRenderer>().sortingOrder=14;

								iTween.MoveTo(gameObject,iTween.Hash("position",pos,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								gameObject.transform.parent = GameObject.Find ("troller").transform;
								GameManager.Instance.counter++;
									Debug.Log("Counter="+ GameManager.Instance.counter );
								// At counter 2, troller drives to local x 61.4 over 5 s while
								// Junglebg scrolls to -109.27 over 6 s. Four wheels spin at speed
								// 100, and Animal's stop_wheels starts. Clearing flag2 switches
								// the next pieces to the second rectangle.
								if(GameManager.Instance.counter ==2){
										iTween.MoveTo(GameObject.Find("troller"),
								              					   iTween.Hash("x",61.4f,
							             			 					                       "y",-0.84f,
							             						                               "time",5.0f,
							             						                                    "islocal",true,
								             				                                      "easetype",iTween.EaseType.linear));
										GameObject.Find("tracter").GetComponent<AudioSource>().Play();

										iTween.MoveTo(GameObject.Find("Junglebg"),
				             			 iTween.Hash("x",-109.27f,
				             			 				"y",-0.4f,
				             			 				"time",6.0f,
				             			 				"islocal",true,
				             						"easetype",iTween.EaseType.linear));


										iTween.RotateBy(GameObject.Find("BW1"),
				            				  	iTween.Hash("z",45.0f,
				            			 					"speed",100.0f,
											"looptype",iTween.LoopType.loop,
				            			 					"easetype",iTween.EaseType.linear));



				              			iTween.RotateBy(GameObject.Find("BW2"),
				             				 iTween.Hash("z",45.0f,
				             			 					"speed",100.0f,
				             								"looptype",iTween.LoopType.loop,
				             			 					"easetype",iTween.EaseType.linear));
												
										iTween.RotateBy(GameObject.Find("Front_w"),
				             				 iTween.Hash("z",45.0f,
				             			 					"speed",100.0f,
				             								"looptype",iTween.LoopType.loop,
				             			 					"easetype",iTween.EaseType.linear));
										iTween.RotateBy(GameObject.Find("middle_w"),
				             				 iTween.Hash("z",45.0f,
				             			 					"speed",100.0f,
				             								"looptype",iTween.LoopType.loop,
				             			 					"easetype",iTween.EaseType.linear));

										GameManager.Instance.flag2=false;
									GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("stop_wheels");
								}
									Debug.Log("I am in if");

						}
					}

				}
				}
				}else{
					
				// With flag2 clear, the local rectangle is x 1.05 to 4.81 and y -1.84 to 0.15.
				// When counter reaches 4, Animal.btn3 becomes interactable.
				if(gameObject.transform.localPosition.x > 1.05f){

					if(gameObject.transform.localPosition.x < 4.81f){

						if(gameObject.transform.localPosition.y > -1.84f){
							if(gameObject.transform.localPosition.y < 0.15f){

								GameObject.Find("T3middle").GetComponent<SpriteRenderer>().sortingOrder=14;
									GameObject.Find("T4middle").GetComponent<SpriteRenderer>().sortingOrder=14;

								iTween.MoveTo(gameObject,iTween.Hash("position",pos,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = false;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								gameObject.transform.parent = GameObject.Find ("troller").transform;
								GameManager.Instance.counter++;

								if(GameManager.Instance.counter ==4){
										GameObject.Find("JungleScene").GetComponent<Animal>().btn3.GetComponent<Button>().interactable=true;

								}

						}
						}
					}

				}
				
				}
				break;
				
				}


				
		}
		}
				
	}


	//鼠标放开时调用
	private void OnMouseUp()
	{
		// Unity calls this on release, but only while this component still exists, so objects
		// accepted as drops never get here. Every other release puts the object back at its press
		// position, clears hand, and re-aims the indicator from the object's name.
		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent ();
		}
		// Any release not accepted as a drop returns the object here, whatever it was dragged
		// over.
		gameObject.transform.position = GameManager.Instance.is_old_position;

		GameManager.Instance.hand = false;
		if (!GameManager.Instance.house) {
		GameObject.Find ("Indicator").GetComponent<SpriteRenderer> ().enabled = true;
		}

		Debug.Log ("in mouse:"+GameManager.Instance.counter);

		// String cases compare exactly, so "hammer" and "Hammer", or "fan" and "fan (1)", are
		// separate objects with separate spots.
		switch (transform.name) {

	case "nut1":{

				Debug.Log ("in 0:" + GameManager.Instance.counter);
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-5.94f,1.96f);
				
							
				break;
			}
	case "screw":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-3.63f,1.56f);
		break;
			}
	case "nut2":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-0.3f,1.97f);
				
				break;
			}
	case "fan":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-4.74f,0.75f);
				
				break;
			}
	case "screwdriver":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-2.78f,0.27f);
				
				break;
			}
	case "cap":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-4.32f,-0.79f);
				
				break;
			}

	case "rope":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (-0.37f,-0.84f);
				
				break;
			}
	case "hammer":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (4.01f,1.88f);
				
				break;
			}
	case "axe":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (6.49f,2.02f);
				
				break;
			}

	case "saw":{
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (8.67f,1.99f);
				
			// While tree1 or tree2 is set, the spot has x 41.01; otherwise it has x 50.11.
			if ( GameManager.Instance.tree1 || GameManager.Instance.tree2) {
						Debug.Log ("saw in up1");
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (41.01f,-1.01f);
			} else {
						Debug.Log ("saw in up2");
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (50.11f,-1.07f);
			}
				
				break;
			}
	case "shoes":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (3.26f,-0.38f);
				
				break;
			}

	case "Cow":{
		
				// Animal spots depend on pos_mal as they do on press, and the indicator pulses
				// again. Cow points to (13.31, 0.78) while pos_mal is true and to (4.9, 1.04)
				// afterwards.
				if ( GameManager.Instance.pos_mal) {
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (13.31f,0.78f);
				} else {
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (4.9f,1.04f);
				}
				iTween.ScaleTo (GameObject.Find ("Indicator"),
				               iTween.Hash ("x", 1.2f,
				             "y", 1.2f,
				             "time", 0.1f,
				             "easetype", iTween.EaseType.linear,
				             "looptype",  iTween.LoopType.pingPong));
				break;
			}
	case "Cow2":{

				if ( GameManager.Instance.pos_mal) {
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (16.25f,1.62f);
				} else {
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (6.46f,0.8f);
				}
			iTween.ScaleTo (GameObject.Find ("Indicator"),
				               iTween.Hash ("x", 1.2f,
				             "y", 1.2f,
				             "time", 0.1f,
				             "easetype", iTween.EaseType.linear,
				             "looptype",  iTween.LoopType.pingPong));
				
				break;
			}
	case "horse2":{
				
			if ( GameManager.Instance.pos_mal) {
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (18.57f,1.24f);
			} else {
					GameObject.Find ("Indicator").transform.localPosition = new Vector3 (7.97f,0.51f);
			}
			iTween.ScaleTo (GameObject.Find ("Indicator"),
				               iTween.Hash ("x", 1.2f,
				             "y", 1.2f,
				             "time", 0.1f,
				             "easetype", iTween.EaseType.linear,
				             "looptype",  iTween.LoopType.pingPong));
				
				break;
				}

				

			// Unlike on press, each trunk piece gets its own release spot.
			case "T1middle":{
				
				
				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (43.97f,-0.38f);
				
				
				break;
			}
			
			case "T2middle":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (48.91f,-0.68f);


				break;
			}
				
			case "T3middle":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (52.91f,-0.81f);
				
				break;
			}
				
			case "T4middle":{

				GameObject.Find ("Indicator").transform.localPosition = new Vector3 (54.29f,-0.34f);
				
				break;
			}

	// Names grouped on press, such as Lb2, Lb3, RB2 and RB3 or the two door handles, get separate
	// spots here.
	case "L1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (61.49f,-0.68f);
				
			break;
			}
	case "L6 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.88f,-1.3f);
				
			break;
			}
	case "R2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.39f,-0.65f);
				
			break;
			}
	case "R1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.97f,-0.39f);
				
			break;
			}
	case "Lb1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.41f,-1.11f);
				
			break;
			}
	case "RB1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.82f,-0.7f);
				
			break;
			}
	case "L2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.32f,-0.15f);
				
			break;
			}
	case "L4 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.35f,-1.34f);
				
			break;
			}
	case "L3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (61.3f,-0.67f);
				
			break;
			}
	case "L5 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.72f,-1.35f);
				
			break;
			}
	case "Lb2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.83f,-0.57f);
				
			break;
			}
	case "Lb3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.89f,-0.82f);
				
			break;
			}
	case "RB2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.76f,-0.92f);
				
			break;
			}
	case "RB3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (61.95f,-1.23f);
				
			break;
			}
	case "R3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.23f,-0.82f);
				
			break;
			}
	case "R5 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.6f,-0.41f);
				
			break;
			}
	case "R4 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64f,-0.55f);
				
			break;
			}
	case "R6 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.19f,-0.52f);
				
			break;
			}
	case "c1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.58f,-1.76f);
				
			break;
			}
	case "c2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.08f,-1.23f);
				
			break;
			}
	case "c3 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.7f,-1.54f);
				
			break;
			}
	case "fronttop (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.78f,0.28f);
				
			break;
			}
	case "fan (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.12f,-1.6f);
				
			break;
			}
	case "fronttopGrill (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.09f,0.16f);
				
			break;
			}
	case "frontbottomGrill (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.38f,-1.92f);
				
			break;
			}
	case "window (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (61.26f,0.03f);
				
			break;
			}
	case "front (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.02f,1.04f);
				
			break;
			}
	case "Door (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.72f,0.27f);
				
			break;
			}
	case "door_handle1 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.8f,-1.53f);
				
			break;
			}
	case "door_handle2 (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (66.29f,-1.92f);
				
			break;
			}
	case "ster (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (65.8f,-1.18f);
				
			break;
			}
	case "clip1R (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (63.65f,-1.38f);
				
			break;
			}
	case "clip2R (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64f,-1.49f);
				
			break;
			}
	case "clip3L (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.05f,-1.86f);
				
			break;
			}
	case "clip4L (1)":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (64.27f,-1.62f);
				
			break;
			}
	// The release spot for Hammer is fixed and does not follow bolt_no.
	case "Hammer":{
				
			GameObject.Find ("Indicator").transform.localPosition = new Vector3 (62.34f,-0.86f);
				
			break;
			}
				
		}


		

	}







	/// <summary>
	/// Target for accepted drops; this class never assigns it. The item and flag1 Animal drops pass
	/// it to MoveTo as a world position. The flag1-clear Animal and cut 9 trunk drops pass islocal,
	/// so there it is read relative to the object's parent.
	/// </summary>
	public Vector3 pos;

	/// <summary>
	/// Raised at the start of OnMouseDown, after the move in OnMouseDrag, and at the start of
	/// OnMouseUp. Each raise is null-checked, so an event with no subscribers is simply skipped.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
}
