/*
 * Drives the level-select screen: it unlocks level 1 on first run, hides the marker lN of each
 * unlocked level and drops the eight L buttons in with staggered tweens. Pressing an unlocked
 * level stores it in levelConditions and loads the gameplay scene.
 */
using UnityEngine;

public class LevelsScript : MonoBehaviour {
	
    private static int Level = 1;
    private static int levelConditions = 1; 

    bool btnPress;
    float delay1 = 0.2f;
    float delay2 = 0.2f;
	public GameObject loadingMenu;
    
	void Start () {
        btnPress = false;
        Level = 1;

        // GetInt returns 0 for a missing key, so a first run unlocks level 1.
        if (PlayerPrefs.GetInt("Level") == 0) {
            PlayerPrefs.SetInt("Level", 1);
        }

        Debug.Log(PlayerPrefs.GetInt("Level"));
        for (int i = 1; i <= PlayerPrefs.GetInt("Level"); i++) {
            GameObject.Find("l" + i).SetActive(false);
        }

        // Delays for L1 to L4 grow 0.4, 0.6, 0.8 and 1.0 s; L5 to L8 repeat them through delay2.
        for (int i = 1; i <= 4; i++) {
            delay1 = delay1 + 0.2f;
            iTween.MoveTo(GameObject.Find("L" + i), iTween.Hash("y", 0.5f, "delay", delay1, "easetype", iTween.EaseType.easeInBounce));
        }

        for (int i = 5; i <= 8; i++) {
            delay2 = delay2 + 0.2f;
            iTween.MoveTo(GameObject.Find("L" + i), iTween.Hash("y", -1.046f, "delay", delay2, "easetype", iTween.EaseType.easeInBounce));
        }
    }
    
	void Update () {
        if (Input.GetKey(KeyCode.Escape)){
            Application.LoadLevel("0_MainMenu");
        }
	}
	
	void btnLevel(int num) {
		// Levels above the saved Level are ignored.
		if (btnPress == false && num <= PlayerPrefs.GetInt("Level")) {
			PlayerPrefs.SetInt("levelConditions", num);
			loadingMenu.SetActive(true);
			TsAdsManager.ShowAdmobInterstitial();
			Application.LoadLevel("2_GamePlay");
		}
    }
}
