/*
 * Keeps a single copy of this object alive across scene loads; any later duplicate destroys itself
 * in Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{
		private static BgSoundController instance = null;
		public static BgSoundController Instance {
				get {
						return instance;
				}
		}
		
		void Awake ()
		{
				if (instance != null && instance != this) {
						Destroy (this.gameObject);
						return;
				}
		
				instance = this;
				DontDestroyOnLoad (this.gameObject);
		}
}
