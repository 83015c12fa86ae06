/*
 * Runs the main menu. Start slides the Play, MoreFun and RateUs buttons to x -0.47 with delays of
 * 0.5, 1.5 and 2 seconds. Pressing Escape brings in an exit dialog, and btnPress then blocks the
 * play, store and rate actions. btnNo clears the flag and moves the dialog away; btnYes quits the
 * app.
 */
using UnityEngine;

public class MainMenuEfftecs : MonoBehaviour
{
		private bool btnPress;
		
		// Use this for initialization
		void Start ()
		{
				iTween.MoveTo (GameObject.Find ("Play"), 
					iTween.Hash ("x", -0.47f, "y", -0.392f
				             , "time", 1f
				             , "delay", 0.5f
				             , "easetype", iTween.EaseType.easeOutBack));
				iTween.MoveTo (GameObject.Find ("MoreFun"), iTween.Hash (
			"x", -0.47f, "y", -0.922f
			, "time", 1f
			, "delay", 1.5f
			, "easetype", iTween.EaseType.easeOutBack));
				iTween.MoveTo (GameObject.Find ("RateUs"), iTween.Hash (
			"x", -0.47f, "y", -1.464f
			, "time", 1f
			, "delay", 2f
			, "easetype", iTween.EaseType.easeOutBack));
				
		}
	
		// Update is called once per frame
		void Update ()
		{
				// GetKey stays true on every frame the key is held, so the dialog move is issued
				// again each of those frames.
				if (Input.GetKey (KeyCode.Escape)) {
						iTween.MoveTo (GameObject.Find ("Dialog"), iTween.Hash ("y", 0f, "time", 1f, "easetype", iTween.EaseType.easeInCirc));
						btnPress = true;
				}
		}
	
		void btnPlay ()
		{
				// This action and the next two do nothing while the exit dialog is shown.
				if (!btnPress) {
						Application.LoadLevel ("1_Levels");
				}
		}
	
		void btnFun ()
		{
				if (!btnPress) {
						Application.OpenURL ("https://play.google.com/store/apps/developer?id=Publisher%20Epsilon&hl=en");
				}
		}
	
		void btnRateUs ()
		{
				if (!btnPress) {
						TsAdsManager.RateUs ();
				}
		}
	
		void btnYes ()
		{
				Application.Quit ();
		}
	
		void btnNo ()
		{
				btnPress = false;
				iTween.MoveTo (GameObject.Find ("Dialog"), iTween.Hash ("y", 6f, "time", 1f, "easetype", iTween.EaseType.easeInCirc));
		}
}
