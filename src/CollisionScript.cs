/*
 * Ends the game when this object hits something tagged gameover or TrafficCar: it sets the shared
 * gameover flag, freezes its own body, resets the timer script on TimerBg, pauses all audio and
 * slides the GameOver panel to its local origin.
 */
using UnityEngine;
using System.Collections;

public class CollisionScript : MonoBehaviour
{
	bool onetime;
	// Use this for initialization
	void Start ()
	{
		onetime = false;
	}
	void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "gameover" || other.gameObject.tag == "TrafficCar") {
				GameManager.Instance.gameover = true;
				gameObject.GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().ColorChangeToZero ();
				GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().CraneControllerZero ();
				AudioListener.pause = true;
				iTween.MoveTo (GameObject.Find ("GameOver"), 
					iTween.Hash (
					"x", 0f
					, "y", 0f
					, "time", 0.3f
					, "islocal", true
					, "easetype", iTween.EaseType.easeInCirc));
				
				StartCoroutine (TimeZero ());
		}
		
	}

	/// <summary>
	/// The 0.5 second wait lets the 0.3 second panel move finish before time scale 0 halts
	/// time-based motion.
	/// </summary>
	IEnumerator TimeZero ()
	{
		yield return new WaitForSeconds (0.5f);
		Time.timeScale = 0;
		
	}
}
