/*
 * Sets up and runs one play session of the level stored in the levelConditions preference. Start
 * picks the time limit, intro panel, truck pose and target placement. btnOk slides the intro away,
 * starts the countdown by clearing onetime, then restores the driving controls or, on levels 2 and
 * 4, runs the crane wall sequence. Update counts Count down and, once it expires, raises the
 * time-over panel unless GameManager.Instance.win is set. The remaining handlers pause, resume,
 * reload or leave the scene, resetting Time.timeScale and AudioListener.pause, which are global,
 * before any load.
 */
using UnityEngine;
using System.Collections;

public class GamePlayScript : MonoBehaviour {
	
    public GameObject wall;
    /// <summary>
    /// Per-level objects switched on by index levelConditions minus one; level 3's entry is
    /// switched on by DeliveryPointScript instead.
    /// </summary>
    public GameObject[] LPlay;
    /// <summary>
    /// Only crane[0] is used: enabled at start on levels 2 and 4, and by DeliveryPointScript when a
    /// crane phase begins.
    /// </summary>
    public GameObject[] crane;
    /// <summary>
    /// Seconds left; Start overwrites this 10 for levels 1 to 8.
    /// </summary>
    float Count = 10;
    public tk2dTextMesh timer;
    public GameObject Truck;
    /// <summary>
    /// While true the countdown is paused: Start sets it, btnOk clears it, and the timeout or
    /// DeliveryPointScript's level-1 win sets it again.
    /// </summary>
    public bool onetime;
    /// <summary>
    /// Latch so the timeout block in Update runs a single time per scene.
    /// </summary>
    bool twotime = false;
    
	void Start () {
        // Resets the GameManager flags that DeliveryPointScript and Update set during play.
        GameManager.Instance.is_craneRotate = false;
        GameManager.Instance.is_craneRotateLeft = false;
        GameManager.Instance.Counter = 0;
        GameManager.Instance.gameover = false;
        GameManager.Instance.win = false;
        onetime = true;
        twotime = false;

        timer = GameObject.Find("Timer").GetComponent<tk2dTextMesh>();

        // Driving controls stay hidden until btnOk dismisses the intro panel.
        ColorChangeToZero();

        // Each branch slides its LevelN intro panel to local (0, 0) after 0.5 s and places the
        // truck or crane and the target for that level. Level 1, for example, gets Count 80, which
        // Update shows as 01:20.
        if (PlayerPrefs.GetInt("levelConditions") == 1) {
            Count = 80;
            iTween.MoveTo(GameObject.Find("Level1"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            Truck.transform.localPosition = new Vector3(134f, 1.8f, 716f);
            Truck.transform.localRotation = Quaternion.Euler(0, -143.6f, 0);
            moveDeliveryPoint("DeliveryPoint", new Vector3(55f, 0, 566.2f), new Vector3(0, 0, 0));
            LPlay[0].SetActive(true);
        } else if (PlayerPrefs.GetInt("levelConditions") == 2) {
            Count = 75;
            iTween.MoveTo(GameObject.Find("Level2"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            // Crane levels 2 and 4 move Broker_Crane instead of the truck, and btnOk keeps the
            // truck frozen on them.
            crane[0].SetActive(true);
            moveDeliveryPoint("Broker_Crane", new Vector3(81.26f, 1.461621f, 698.99f), new Vector3(0, 164.2f, 0));
            LPlay[1].SetActive(true);
        } else if (PlayerPrefs.GetInt("levelConditions") == 3) {
            Count = 80;
            iTween.MoveTo(GameObject.Find("Level3"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            Truck.transform.localPosition = new Vector3(450.75f,1.8f,570.1f);
            Truck.transform.localRotation = Quaternion.Euler(0, 90f, 0);
            moveDeliveryPoint("DeliveryPoint", new Vector3(605.2f,0,569.03f), new Vector3(0,270,0));
        } else if (PlayerPrefs.GetInt("levelConditions") == 4) {
            Count = 50;
            iTween.MoveTo(GameObject.Find("Level4"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            crane[0].SetActive(true);
            moveDeliveryPoint("Broker_Crane", new Vector3(583.41f,1.461621f,574.83f), new Vector3(0,283.4f,0));
            LPlay[3].SetActive(true);
        } else if (PlayerPrefs.GetInt("levelConditions") == 5) {
            Count = 160;
            iTween.MoveTo(GameObject.Find("Level5"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            Truck.transform.localPosition = new Vector3(464.8f,1.8f,446.5f);
            Truck.transform.localRotation = Quaternion.Euler(0, 180,0);
            moveDeliveryPoint("DeliveryPoint", new Vector3(305.1f,0,93.98f), new Vector3(0,90,0));
            LPlay[4].SetActive(true);
        } else if (PlayerPrefs.GetInt("levelConditions") == 6) {
            Count = 135;
            iTween.MoveTo(GameObject.Find("Level6"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            Truck.transform.localPosition = new Vector3(329.13f,1.8f,570f);
            Truck.transform.localRotation = Quaternion.Euler(0,180,0);
            moveDeliveryPoint("DeliveryPoint", new Vector3(615f,0,356.8f), new Vector3(0,0,0));
            LPlay[5].SetActive(true);
        } else if (PlayerPrefs.GetInt("levelConditions") == 7) {
            Count = 90;
            iTween.MoveTo(GameObject.Find("Level7"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            Truck.transform.localPosition = new Vector3(375f,1.8f,178.9f);
            Truck.transform.localRotation = Quaternion.Euler(0,270,0);
            moveDeliveryPoint("DeliveryPoint", new Vector3(145.6f,0,157f), new Vector3(0,90,0));
            LPlay[6].SetActive(true);
        } else if (PlayerPrefs.GetInt("levelConditions") == 8) {
            Count = 130;
            iTween.MoveTo(GameObject.Find("Level8"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            Truck.transform.localPosition = new Vector3(535.9f,1.8f,572f);
            Truck.transform.localRotation = Quaternion.Euler(0,270,0);
            moveDeliveryPoint("DeliveryPoint", new Vector3(397.1f,0,415.6f), new Vector3(0,0,0));
            LPlay[7].SetActive(true);
        }

        // Prepares the AdMob interstitial that btnMenu shows.
        TsAdsManager.InitializeAdmobInterstitial();

        // Holds the truck still until btnOk releases it.
        Truck.GetComponent<Rigidbody>().isKinematic = true;
	}
	
	/// <summary>
	/// Slides LevelN up to y 10 over 1 s; iTween then calls ColorChangeToOne, or
	/// CraneControllerWall on levels 2 and 4, by name on this object.
	/// </summary>
	void btnOk() {		
		onetime = false;
		
        if (PlayerPrefs.GetInt("levelConditions") == 1) {
            iTween.MoveTo(GameObject.Find("Level1"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", gameObject));            
        } else if (PlayerPrefs.GetInt("levelConditions") == 2) {
            iTween.MoveTo(GameObject.Find("Level2"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CraneControllerWall", "oncompletetarget", gameObject));
        } else if (PlayerPrefs.GetInt("levelConditions") == 3) {
            iTween.MoveTo(GameObject.Find("Level3"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", gameObject));
        } else if (PlayerPrefs.GetInt("levelConditions") == 4) {
            iTween.MoveTo(GameObject.Find("Level4"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CraneControllerWall", "oncompletetarget", gameObject));
        } else if (PlayerPrefs.GetInt("levelConditions") == 5) {
            iTween.MoveTo(GameObject.Find("Level5"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", gameObject));
        } else if (PlayerPrefs.GetInt("levelConditions") == 6) {
            iTween.MoveTo(GameObject.Find("Level6"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", gameObject));
        } else if (PlayerPrefs.GetInt("levelConditions") == 7) {
            iTween.MoveTo(GameObject.Find("Level7"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", gameObject));
        } else if (PlayerPrefs.GetInt("levelConditions") == 8) {
            iTween.MoveTo(GameObject.Find("Level8"), iTween.Hash("x", 0.0f, "y", 10.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", gameObject));
        }

        // Truck physics is released on driving levels only; levels 2 and 4 leave it kinematic.
        if (PlayerPrefs.GetInt("levelConditions") != 2 && PlayerPrefs.GetInt("levelConditions") != 4){
            
            Truck.GetComponent<Rigidbody>().isKinematic = false;
        }

        // tagScript reads the flag to start level 1's tag animation.
        GameManager.Instance.tag = true;
    }
	
	void Update () {
        // Restores time scale and audio first, because a pause or timeout may have left them at 0
        // and paused.
        if (Input.GetKey(KeyCode.Escape)) {
            Time.timeScale = 1;
            AudioListener.pause = false;
            Application.LoadLevel("1_Levels");
        }

        // Count is tested before this frame's decrement, so the timeout fires on the frame after
        // the display reaches 00:00. If win is already set, the clock just stops without the
        // panel.
        if (Count < 1 && twotime == false) {
            if (!GameManager.Instance.win) {
                Truck.GetComponent<Rigidbody>().isKinematic = true;
                GameManager.Instance.gameover = true;
                ColorChangeToZero();
                // Also raises BgCrane, so neither driving nor crane controls stay up during
                // time-over.
                CraneControllerZero();
                AudioListener.pause = true;
                iTween.MoveTo(GameObject.Find("TimeOver"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
                // TimeZero waits 0.6 s, letting the 0.3 s panel slide finish, then sets
                // Time.timeScale to 0.
                StartCoroutine(TimeZero());
            }
            onetime = true;
            twotime = true;
        }

        if (!onetime) {
            Count -= Time.deltaTime;
            // Count 75.4 gives minutes 1 and seconds 15, shown as 01:15; any Count between 0 and 1
            // shows 00:00.
            float minutes = Mathf.FloorToInt(Count / 60);
            float seconds = Mathf.FloorToInt(Count % 60);
            timer.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
	}
	
	/// <summary>
	/// Advances levelConditions by one and reloads the gameplay scene, whose Start reads the new
	/// value; the unlocked Level is changed only by DeliveryPointScript.NextLevel.
	/// </summary>
	void btnNextLevel() {
        TsAdsManager.ShowChartboost();
        
        int levelConditions = PlayerPrefs.GetInt("levelConditions") + 1;
        PlayerPrefs.SetInt("levelConditions", levelConditions);
        Debug.Log(PlayerPrefs.GetInt("levelConditions"));
		
		Application.LoadLevel("2_GamePlay");
    }
		
	/// <summary>
	/// Hides the controls and pauses audio at once, then freezes time after 0.6 s so the menu slide
	/// can finish.
	/// </summary>
	void btnPause() {	
		ColorChangeToZero();
		AudioListener.pause = true;
		
		iTween.MoveTo(GameObject.Find("PauseMenu"), iTween.Hash("x", 0.0f, "y", 0.0f ,"time", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
		StartCoroutine(TimeZero());	
    }
	
	IEnumerator TimeZero() {
		yield return new WaitForSeconds(0.6f);
		Time.timeScale = 0.0f;
    }
	
	/// <summary>
	/// Shows an interstitial, then undoes any pause or timeout before loading the main menu.
	/// </summary>
	void btnMenu() {
		TsAdsManager.ShowAdmobInterstitial();
		Time.timeScale = 1;
		AudioListener.pause = false;
		
        Application.LoadLevel("0_MainMenu");
    }
	
	/// <summary>
	/// Reloading 2_GamePlay restarts the same level, since levelConditions is left unchanged.
	/// </summary>
	void btnReplay() {
		TsAdsManager.ShowUnityAd();
		Time.timeScale = 1;
		AudioListener.pause = false;
		
        Application.LoadLevel("2_GamePlay");
    }
	
	/// <summary>
	/// Reverses btnPause: slides PauseMenu off to x -10 and restores the driving controls.
	/// </summary>
	void btnResume() {
		Time.timeScale = 1;
		AudioListener.pause = false;
		
		ColorChangeToOne();
		iTween.MoveTo(GameObject.Find("PauseMenu"), iTween.Hash("x", -10.0f, "y", 0.0f ,"time", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
    }
	
	/// <summary>
	/// Sets alpha 1 on the Gas, Brake and Steering Wheel images and tweens TimerBg and Pause to
	/// world y 1.7 and 1.6; ColorChangeToZero is the inverse, with alpha 0 and y 4.
	/// </summary>
	public void ColorChangeToOne() {
		GameObject.Find("Gas").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1.0f);
		GameObject.Find("Brake").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1.0f);
		GameObject.Find("Steering Wheel").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1.0f);
		iTween.MoveTo(GameObject.Find("TimerBg"), iTween.Hash("y", 1.7f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("Pause"), iTween.Hash("y", 1.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	public void ColorChangeToZero() {
		GameObject.Find("Gas").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0.0f);
		GameObject.Find("Brake").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0.0f);
		GameObject.Find("Steering Wheel").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0.0f);
		iTween.MoveTo(GameObject.Find("TimerBg"), iTween.Hash("y", 4f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("Pause"), iTween.Hash("y", 4f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// Uses the same timer and pause positions as ColorChangeToOne but leaves the driving images
	/// untouched, and brings BgCrane down to y -0.3 over 0.3 s.
	/// </summary>
	public void CraneController() {
		iTween.MoveTo(GameObject.Find("TimerBg"), iTween.Hash("y", 1.7f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("Pause"), iTween.Hash("y", 1.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", -0.3f, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Runs as a coroutine: shows the wall for 3 s, hides it, waits 0.2 s, then moves the same
	/// three objects as CraneController.
	/// </summary>
	public IEnumerator CraneControllerWall() {
        wall.SetActive(true);
        yield return new WaitForSeconds(3f);
        wall.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("TimerBg"), iTween.Hash("y", 1.7f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("Pause"), iTween.Hash("y", 1.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", -0.3f, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Inverse of CraneController, raising all three objects, with BgCrane going to y 5.
	/// </summary>
	public void CraneControllerZero() {
		iTween.MoveTo(GameObject.Find("TimerBg"), iTween.Hash("y", 4f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("Pause"), iTween.Hash("y", 4f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5.0f, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Used for both DeliveryPoint and Broker_Crane; position is set relative to the parent,
	/// rotation as world euler angles.
	/// </summary>
	void moveDeliveryPoint(string name, Vector3 pos, Vector3 rot) {
		GameObject.Find(name).transform.localPosition = pos;
		GameObject.Find(name).transform.eulerAngles = rot;
	}
	
	
}
