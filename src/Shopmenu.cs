/*
 * Runs the shop scene. Start fixes the camera aspect, shows a top banner, resets GameManager's
 * hand flag and counter, starts a one-second ping-pong scale pulse on every item object, and plays
 * the "shop_tip" sound. While GameManager.move_troly is set, Update slides "Marketbg" each frame
 * until it passes local x -4.7, then clears the flag and hides btn. nextBtn leaves for scene 2
 * only when the counter is exactly 11, so the reset in Start gates when the player can move on.
 */
using UnityEngine;

public class Shopmenu : MonoBehaviour {

	/// <summary>
	/// Item objects that pulse from Start; of these, only nut1 is moved by Add_to_Cart.
	/// </summary>
	public GameObject nut1;
    public GameObject nut2;
    public GameObject screw;
    public GameObject fan;
    public GameObject screwdriver;
    public GameObject shoes;
    public GameObject roll;
    public GameObject hammer;
    public GameObject axe;
    public GameObject saw;
    public GameObject cap;

    /// <summary>
    /// Hidden once the background slide in Update crosses its stopping point.
    /// </summary>
    public GameObject btn;
    public GameObject chr;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.Top);
		GameManager.Instance.hand = false;
		// Zeroed on each shop load so the counter == 11 check in nextBtn starts fresh.
		GameManager.Instance.counter = 0;
		iTween.ScaleTo(nut1, iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
        iTween.ScaleTo(nut2, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(screw, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(fan, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(screwdriver, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(shoes, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(cap, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(roll, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(hammer, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(axe, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(saw, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("shop_tip").GetComponent<AudioSource> ().Play ();
	}

	public void modownWrk(){

	}

	public void moUPWrk()
	{

		// Over one second, Marketbg moves to world x -4.04 and "movbtn" moves to local y -424.
		iTween.MoveTo(GameObject.Find("Marketbg"),iTween.Hash("x",-4.04f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("movbtn"),iTween.Hash("y",-424f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () {

		if (GameManager.Instance.move_troly) {
			// Each frame eases Marketbg toward local x -4.98. The check below stops the slide once
			// it passes -4.7, before that target is reached.
			iTween.MoveUpdate(GameObject.Find("Marketbg"),iTween.Hash("x",-4.98f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
			if(GameObject.Find("Marketbg").transform.localPosition.x < -4.7f)
			{
					GameManager.Instance.move_troly = false;
				btn.SetActive(false);
			}	
		}
	}

	public void nextBtn(){
		// Only an exact count of 11 loads scene 2; any other value leaves the player in the shop.
		if (GameManager.Instance.counter == 11)
						Application.LoadLevel (2);
	}

	public void Add_to_Cart(string n){

		// Names other than "nut1" are ignored; nut1 moves to local (-4.68, -4.61) over one second.
		if (n == "nut1")
						iTween.MoveTo (nut1, iTween.Hash ("x", -4.68f, "y", -4.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
	}
}
