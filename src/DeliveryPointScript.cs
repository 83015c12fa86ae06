/*
 * Reacts when this object's trigger touches the object named DeliveryPoint, and picks its response
 * from the levelConditions preference. On level 1 it declares the win in GameManager.Instance,
 * freezes the ball, stops the countdown held by the GamePlayScript on TimerBg, slides in the
 * completion panel and unlocks the next level. On levels 3, 5, 6, 7 and 8 it switches to a crane
 * phase instead. That phase shows the crane controls, moves Broker_Crane to a level-specific spot,
 * moves DeliveryPoint to one shared spot and parks the Crane object.
 */
using UnityEngine;
using System.Collections;

public class DeliveryPointScript : MonoBehaviour {
	
	/// <summary>
	/// Cameras switched on for the crane phase: index 0 on level 5, 1 on level 6, 2 on level 7 and
	/// 3 on level 8.
	/// </summary>
	public GameObject[] Cam;
	/// <summary>
	/// Shown for three seconds before the crane phase on levels 3, 5, 6 and 8; level 7 skips it.
	/// </summary>
	public GameObject wall;
	
	void Start () {
		
	}
	
	/// <summary>
	/// Runs as a coroutine, which Unity allows for OnTriggerEnter, so the WaitForSeconds pauses
	/// delay the rest of a branch without blocking the game. Levels 2 and 4 have no branch here, so
	/// on them only the two steps before the level checks take effect.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {
		if (other.transform.name == "DeliveryPoint") {
			
			// Freezes this object's own Rigidbody so physics no longer moves it; this and the next
			// line run on every level.
			gameObject.GetComponent<Rigidbody>().isKinematic = true;
			// Fades out the gas, brake and steering images and raises the timer and pause button.
			GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
			
			if (PlayerPrefs.GetInt("levelConditions") == 1) {
				// A timeout in GamePlayScript.Update sets gameover first, so an arrival after the
				// clock ran out is not counted as a win.
				if(!GameManager.Instance.gameover) {
					// GamePlayScript.Update checks win before it shows the time-over panel.
					GameManager.Instance.win = true;
					AudioListener.pause = true;
					GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
					// Setting onetime stops GamePlayScript.Update from counting the timer down
					// further.
					GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
					// Slides the LevelComplete panel to local (0, 0) over 0.3 s after a 0.5 s
					// delay.
					iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f ,"time", 0.3f, "islocal", true, "delay" , 0.5f,"easetype", iTween.EaseType.easeInCirc));
					NextLevel();
				}
			} else if (PlayerPrefs.GetInt("levelConditions") == 3) {
				// The wall stays up for 3 s, then a 0.2 s gap passes before the crane controls
				// appear; both waits use scaled time, so they stall while Time.timeScale is 0.
				wall.SetActive(true);
				yield return new WaitForSeconds(3f);
				wall.SetActive(false);
				yield return new WaitForSeconds(0.2f);
				// Brings the timer, pause button and BgCrane into place without restoring the
				// driving images' alpha.
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
				// Level 3 activates LPlay[2] only here; GamePlayScript.Start leaves it off for
				// this level.
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().LPlay[2].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(true);
				GameObject.Find("Arrow3.1").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Arrow3.2").GetComponent<MeshRenderer>().enabled = true;
				
				moveCrane("Broker_Crane", new Vector3(610.58f,1.461621f,560.79f), new Vector3(0,56.4f,0));
				// Every crane branch sends DeliveryPoint to the same spot, (605.2, 0, 787.2),
				// facing 270 degrees.
				moveCrane("DeliveryPoint", new Vector3(605.2f,0,787.2f), new Vector3(0,270,0));
				
				// Freezes the ball and disables its CollisionScript for the crane phase, then
				// parks Crane at a local position shared by all crane branches.
				GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("Ball").GetComponent<CollisionScript>().enabled = false;
				GameObject.Find("Crane").transform.localPosition = new Vector3(644.4f, 1.81f, 792.7f);
			} else if (PlayerPrefs.GetInt("levelConditions") == 5) {
				wall.SetActive(true);
				yield return new WaitForSeconds(3f);
				wall.SetActive(false);
				yield return new WaitForSeconds(0.2f);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
				Cam[0].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(true);
				GameObject.Find("Arrow5.1").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Arrow5.2").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Arrow5.3").GetComponent<MeshRenderer>().enabled = true;
				
				moveCrane("Broker_Crane", new Vector3(281.47f,1.461621f,102.98f), new Vector3(0,283.4f,0));
				moveCrane("DeliveryPoint", new Vector3(605.2f,0,787.2f), new Vector3(0,270,0));
				
				GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("Ball").GetComponent<CollisionScript>().enabled = false;
				GameObject.Find("Crane").transform.localPosition = new Vector3(644.4f, 1.81f, 792.7f);
			} else if (PlayerPrefs.GetInt("levelConditions") == 6) {
				wall.SetActive(true);
				yield return new WaitForSeconds(3f);
				wall.SetActive(false);
				yield return new WaitForSeconds(0.2f);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
				Cam[1].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(true);	
				GameObject.Find("Arrow6.1").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Arrow6.2").GetComponent<MeshRenderer>().enabled = true;
				
				moveCrane("Broker_Crane", new Vector3(615.87f,1.461621f,389.15f), new Vector3(0,362.8f,0));
				moveCrane("DeliveryPoint", new Vector3(605.2f,0,787.2f), new Vector3(0,270,0));
				
				GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("Ball").GetComponent<CollisionScript>().enabled = false;
				GameObject.Find("Crane").transform.localPosition = new Vector3(644.4f, 1.81f, 792.7f);
			} else if (PlayerPrefs.GetInt("levelConditions") == 7) {				
				// Level 7 starts the crane phase at once, with no wall, no waits and no arrow
				// markers.
				Cam[2].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(true);
				
				moveCrane("Broker_Crane", new Vector3(133.35f,1.461621f,175.97f), new Vector3(0,50.42f,0));
				moveCrane("DeliveryPoint", new Vector3(605.2f,0,787.2f), new Vector3(0,270,0));
				
				GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("Ball").GetComponent<CollisionScript>().enabled = false;
				GameObject.Find("Crane").transform.localPosition = new Vector3(644.4f, 1.81f, 792.7f);
			} else if (PlayerPrefs.GetInt("levelConditions") == 8) {
				wall.SetActive(true);
				yield return new WaitForSeconds(3f);
				wall.SetActive(false);
				yield return new WaitForSeconds(0.2f);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
				Cam[3].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(true);
				GameObject.Find("Arrow8.1").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Arrow8.2").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("Arrow8.3").GetComponent<MeshRenderer>().enabled = true;
				
				// Level 8 places Broker_Crane at y 1.74 rather than the 1.461621 used on the other
				// levels.
				moveCrane("Broker_Crane", new Vector3(387.97f,1.74f,417.74f), new Vector3(0,160.0f,0));
				moveCrane("DeliveryPoint", new Vector3(605.2f,0,787.2f), new Vector3(0,270,0));
				
				GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("Ball").GetComponent<CollisionScript>().enabled = false;
				GameObject.Find("Crane").transform.localPosition = new Vector3(644.4f, 1.81f, 792.7f);
			}
		}
	}
	
	/// <summary>
	/// GameObject.Find only finds active objects, so the named object must be active; position is
	/// set relative to the parent, rotation as world euler angles.
	/// </summary>
	void moveCrane(string name, Vector3 pos, Vector3 rot) {
		GameObject.Find(name).transform.localPosition = pos;
		GameObject.Find(name).transform.eulerAngles = rot;
	}
	
	/// <summary>
	/// Unlocks one more level only when the level just played equals the highest unlocked one,
	/// stored in Level. With Level 3 and levelConditions 3, Level becomes 4; replaying level 2 with
	/// Level 3 changes nothing. Level 7 raises it to 8, and at 8 nothing changes.
	/// </summary>
	public void NextLevel() {
		if (PlayerPrefs.GetInt("levelConditions") == PlayerPrefs.GetInt("Level")) {
			if (PlayerPrefs.GetInt("Level") == 1) {
				print("L1");
				PlayerPrefs.SetInt("Level", 2);
			} else if (PlayerPrefs.GetInt("Level") == 2) {
				print("L2");
				PlayerPrefs.SetInt("Level", 3);
			} else if (PlayerPrefs.GetInt("Level") == 3) {
				print("L3");
				PlayerPrefs.SetInt("Level", 4);
			} else if (PlayerPrefs.GetInt("Level") == 4) {
				print("L4");
				PlayerPrefs.SetInt("Level", 5);
			} else if (PlayerPrefs.GetInt("Level") == 5) {
				print("L5");
				PlayerPrefs.SetInt("Level", 6);
			} else if (PlayerPrefs.GetInt("Level") == 6) {
				print("L6");
				PlayerPrefs.SetInt("Level", 7);
			} else if (PlayerPrefs.GetInt("Level") == 7) {
				print("L7");
				PlayerPrefs.SetInt("Level", 8);
			}
		}
	}
}
