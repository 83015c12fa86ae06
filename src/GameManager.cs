/*
 * Holds game state shared between scripts as public fields on one lazily created instance. The
 * constructor is private, so Instance is the only way to reach it, and the values persist across
 * scene loads.
 */
using UnityEngine;

public class GameManager
{
		static GameManager instance;
	
		
		/// <summary>
		/// Represents the gameover.
		/// </summary>
		public bool gameover;
		public bool onetime = true;
		/// <summary>
		/// Represents the win.
		/// </summary>
		public bool win ;


		public int Counter = 0;
		public bool tag;

		public bool b_ExitDialogEnable;

		public float filling;

		public  int barCount ;

		public int CounterForTank;
		
		public  bool is_craneRotate;

		public bool is_craneRotateLeft;


		public static GameManager Instance {
				get {
						if (instance == null) {
								instance = new GameManager ();
						}
						return instance;
				}
		}
		
		private GameManager ()
		{
			
		}
}
