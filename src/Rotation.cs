using UnityEngine;

public class Rotation : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // A 5-degree tilt is applied first, then a long linear spin by a far z angle at a slow
        // speed.
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        iTween.RotateAdd(gameObject, iTween.Hash("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {
    }
}
