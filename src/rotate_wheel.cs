using UnityEngine;

public class rotate_wheel : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Spins continuously on a loop. The Invoke name must match the method below exactly, or
        // the spin never stops.
        iTween.RotateAdd(gameObject, iTween.Hash("z", -1500f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        Invoke("stop", 5f);

	}

    void stop()
    {
        // Stops every iTween running on this object, not only the spin.
        iTween.Stop(gameObject);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
