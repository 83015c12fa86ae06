/*
 * Scrolls the renderer's main texture sideways by setting its x offset to Time.time times speed,
 * wrapped into 0 to 1. For example, speed 0.1 at 12.5 seconds gives 1.25, so the offset is 0.25.
 * Because sharedMaterial is edited, every renderer using that material scrolls too. OnDisable puts
 * back the offset saved in Start.
 */
using UnityEngine;
public class bgScrollling : MonoBehaviour
{
		public float speed ;
		private Vector2 savedOffset;


		void Start ()
		{
				savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
				// Draws both particle systems at sorting order 50 and starts them.
				GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
				GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
				GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();
		}
		void Update ()
		{
				float x = Mathf.Repeat (Time.time * speed, 1);
		        Debug.Log("X1 :" + x); 
		        Vector2  offset = new Vector2 (x, 0);
				GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);
		}
		
		void OnDisable ()
		{
				GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
		}
}
