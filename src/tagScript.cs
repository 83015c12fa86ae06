using UnityEngine;

public class tagScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fires once, while onetime is still true, and only when levelConditions is 1 and tag is set.
		if(PlayerPrefs.GetInt("levelConditions")==1 && GameManager.Instance.tag == true && GameManager.Instance.onetime==true)
		{	
			for(int i=1;i<=5;i++)
			{
				// Grows tag1 to tag5 over 2 s after a 2 s delay; each completion calls ScaleZero,
				// so it runs five times.
				iTween.ScaleTo(GameObject.Find("tag"+i),iTween.Hash("x",1f,"y",1f,"z",1f,"time",2f,"delay",2f,"easetype",iTween.EaseType.linear,"oncomplete","ScaleZero","oncompletetarget",gameObject));
			}
			GameManager.Instance.onetime = false;
		}
	}
	void ScaleZero()
	{
		for(int i=1;i<=5;i++)
		{
			// Shrinks them to zero over 2 s after a further 4 s.
			iTween.ScaleTo(GameObject.Find("tag"+i),iTween.Hash("x",0f,"y",0f,"z",0f,"time",2f,"delay",4f,"easetype",iTween.EaseType.linear));
		}
	}
}
