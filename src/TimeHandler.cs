using UnityEngine;

public class TimeHandler : MonoBehaviour
{
		/// <summary>
		/// Filled from a tk2dTextMesh on the same object; null if there is none.
		/// </summary>
		tk2dTextMesh timer;
		public float f_Munites;
		public float f_Seconds = 50;
		public float f_Miliseconds=0;
		// Use this for initialization
		void Start ()
		{
				timer = gameObject.GetComponent<tk2dTextMesh> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
