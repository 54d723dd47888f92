/*
 * Makes the object pulse by growing its x and y scale by 0.1 over half a second with an elastic
 * ease, then ping-ponging back forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

        iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + 0.1f, "y", gameObject.transform.localScale.y + 0.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
}
