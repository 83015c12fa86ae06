using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
		void Start ()
		{
			gameObject.transform.Rotate (new Vector3 (0, 0, 5));
			// A single linear turn to -15000 degrees at 20 degrees per second, about 750 s, with
			// no loop.
			iTween.RotateTo (gameObject, iTween.Hash ("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
