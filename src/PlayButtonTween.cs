/*
 * Makes the object pulse between its scale and 1.06 with a linear, endlessly ping-ponging
 * half-second tween.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
