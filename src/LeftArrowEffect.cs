using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Moves 0.2 units right and back, 0.5 s each way, so one cycle takes a second. The z
        // position is forced to 0.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + .2f, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
