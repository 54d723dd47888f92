/*
 * Plays the title screen intro, then lets the player start. A timed coroutine slides the chef in,
 * pops the play button to full size and re-enables it. Pressing the button loads build index 1 and
 * shows an interstitial ad.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The button stays disabled until about 4.2 seconds after Start (1.5 + 1.5 + 1.2), once
		// the chef slide and the button's scale tween are under way.
		GameObject.Find("playBtn").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("coRoutine1");
	}
	
	IEnumerator coRoutine1()
	{

		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Cheff"), iTween.Hash("x",2.52f,"time",2f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find ("Cheff").AddComponent<LeftArrowEffect>();
		yield return new WaitForSeconds(1.5f);
		iTween.ScaleTo(GameObject.Find("playBtn"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"easeType", iTween.EaseType.easeOutBounce));
		GameObject.Find ("playBtn").AddComponent<PlayButtonTween>();
		yield return new WaitForSeconds(1.2f);
		GameObject.Find("playBtn").GetComponent<tk2dButton>().enabled=true;
		yield return new WaitForSeconds(0.2f);
		// The collider is resized only after the button has been re-enabled.
		GameObject.Find("playBtn").GetComponent<BoxCollider>().size=new Vector2(1f,1f);
		yield return new WaitForSeconds(2f);



	
	}

	void playBtn()
	{
		Application.LoadLevel(1);
		AdsHandler.ShowInterstatialAd();
	}
}
