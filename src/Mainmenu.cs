/*
 * Runs the main menu: on start it makes sure the "bgsound" audio source is playing and fixes the
 * camera aspect to 1.5. Each frame it pulses the play button. Button clicks load scene 1 or open
 * store pages.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour {

	public GameObject Button;
	
	// Use this for initialization
	void Start () {
		if (GameObject.Find("bgsound").GetComponent<AudioSource>().isPlaying == false)
		{
			GameObject.Find("bgsound").GetComponent<AudioSource>().Play();
		}
		Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		iTween.ScaleTo(GameObject.Find("PlayButton"),iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// btn 1 plays the click sound, shows an interstitial ad, then loads scene index 1; 2 and 3
	/// open store pages; any other value does nothing.
	/// </summary>
	public void buttonClick(int btn){
		switch( btn ){
		
		
		case 1:
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			TeldetixAli.ShowInterstitial();
			Application.LoadLevel(1);
			break;
      		case 2:
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.village.town.builders");
			break;
        	case 3:
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			break;

		}
		
	}
}
