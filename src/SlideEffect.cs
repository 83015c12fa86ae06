/*
 * Rotates its object after a short delay and then removes itself. Start passes the angle, time,
 * speed and axis set in the constructor to the coroutine. The coroutine clears the static done
 * flag, waits 0.5 seconds and starts an iTween rotation on the named axis. It then waits the given
 * time and destroys this component.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
		private float angle;
		private float time;
		private float speed;
		private string axis;
		/// <summary>
		/// The flag is static, so it is shared by every instance, and any instance that starts
		/// clears it for all of them.
		/// </summary>
		public static bool isSlideEffectDone = true;
		public SlideEffect (float angle, float time, float speed, string axis)
		{
			this.angle = angle;
			this.time = time;
			this.axis = axis;
			this.speed = speed;
		}
		// Use this for initialization
		void Start ()
		{
			StartCoroutine (slideEffect (angle, time, speed, axis));
		}

		IEnumerator slideEffect (float angle, float time, float speed, string axis)
		{
			isSlideEffectDone = false;
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
			
			yield return new WaitForSeconds (time);
			Destroy (gameObject.GetComponent<SlideEffect> ());
		}

		public static void rotateDone ()
		{
			isSlideEffectDone = true;
		}


		~SlideEffect ()
		{
			angle = 0;
			speed = 0;				
	        time = 0;
	        axis = null;
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
}
