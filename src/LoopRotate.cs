using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
			gameObject.transform.Rotate (new Vector3 (0, 0, 0));
			// Three full turns about y at 130 degrees per second, about 8.3 s, then restarts.
			iTween.RotateTo (gameObject, iTween.Hash ("y", -1080f, "loopType", iTween.LoopType.loop, "speed", 130f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
