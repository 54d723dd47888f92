/*
 * Rotates an object to a given angle on one axis with iTween and then removes itself; a static
 * flag tells other code whether a slide is in progress.
 */
using UnityEngine;
using System.Collections;


public class SlideEffect : MonoBehaviour {
    float angle;
    float time;
    float speed;
    string axis;
    /// <summary>
    /// Static, so one flag is shared by every SlideEffect; it stays false from the start of
    /// slideEffect until rotateDone runs.
    /// </summary>
    public static bool isSlideEffectDone = true;

    public SlideEffect(float angle, float time,float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }

	// Use this for initialization
	void Start () {

	}
	
    /// <summary>
    /// Waits half a second before starting the rotation, then waits for the tween time and removes
    /// this component.
    /// </summary>
    IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        yield return new WaitForSeconds(time);
        Destroy(gameObject.GetComponent<SlideEffect>());
    }
    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }

    ~SlideEffect()
    {
        angle = 0.0f;
        speed = 0;
        time = 0.0f;
        axis = null;
    }

    // Update is called once per frame
	void Update () {
	}
}
