/*
 * Shows a two-choice selection screen. Both choice buttons start disabled. The intro coroutine
 * drops a text in, plays a sound and slides the text away, and about 7.3 seconds after Start (1.5
 * + 1.3 + 3 + 1.5) it reveals both choice sprites and enables both buttons. Picking a choice
 * disables both buttons, hides that choice's sprite, drives its truck to a fixed local position
 * and loads scene 2 or 3 three seconds later.
 */
using UnityEngine;
using System.Collections;

public class SelectionScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		GameObject.Find("rect1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rect2").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("coRoutine1");
	}
	
	IEnumerator coRoutine1()
	{
		
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("y",1.72f,"time",1.3f,"islocal",true,"easeType", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1.3f);
		GameObject.Find("SelectionSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("Text"), iTween.Hash("x",9.23f,"time",0.7f,"islocal",true,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find ("i1").AddComponent<LeftArrowEffect>();
		GameObject.Find ("i2").AddComponent<LeftArrowEffect>();
		GameObject.Find("rect1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("rect2").GetComponent<tk2dButton>().enabled=true;
		
	}

	void rect1()
	{
		// The coroutine is started by its string name, so the method must stay named coRoutine2
		// for this call to find it.
		StartCoroutine("coRoutine2");
		
	}

	IEnumerator coRoutine2()
	{
		// Both buttons are turned off before the truck moves, so neither choice is enabled during
		// the wait.
		GameObject.Find("rect1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rect2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("rect1").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("DrinkTruck"), iTween.Hash("x",-3.14f,"y",-0.84f,"time",2.3f,"islocal",true,"easeType", iTween.EaseType.linear));
		// Waits 0.7 seconds past the 2.3-second truck tween before loading build index 2.
		yield return new WaitForSeconds(3f);
		Application.LoadLevel(2);
	}

	void rect2()
	{
		StartCoroutine("coRoutine3");
		
	}
	
	IEnumerator coRoutine3()
	{
		GameObject.Find("rect1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rect2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("rect2").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("cupcakeTruck"), iTween.Hash("x",1.24f,"y",2.44f,"time",2.3f,"islocal",true,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		Application.LoadLevel(3);
	}




}
