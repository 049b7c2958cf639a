/*
 * Holds static game state that outlives any one scene: scores, a lap timer, the next level index,
 * envelope counts that decide when the door opens, the pause flag and the two volume settings.
 * Scenes read and change this state through the static methods; the instance methods only restart
 * the timer.
 */
using UnityEngine;

public class globalSceneScript : MonoBehaviour {
	
		static int totalScore;
		static int partialScore;
		static System.DateTime startLap;	
	
		public static int 	maxLevels=5;
		private static int 	nextLevel=0;

		/// <summary>
		/// Per-level codes indexed by level number. The win screen puts the matching entry into its
		/// share request.
		/// </summary>
		public static string [] levelCode = {"AKAN",
											 "MORI",
											 "ZOBY",
											 "XTER",										
											 "XTAL",
											 "NRWA",
											 "OBIS"};
	
		public static bool 	level_win = false;
		public static bool 	level_loose = false;
		public static bool 	level_dooropen = false;

		public static bool level_doorOpening = false;
		
		private static int level_envelopsneeded = 0;
		private static int level_envelopsfound = 0;

		//pausa
		private static bool level_pause = false;
		public static void setPause(){ 
			level_pause = true;
		  	// Time.timeScale 0 halts physics and scaled time, and resetPause restores it to 1.
		  	Time.timeScale = 0;
		}
		public static void resetPause(){ 
			level_pause = false;
		  	Time.timeScale = 1;
		}		
		
		public static bool isPause() {
			return level_pause;
			}	
	
		//buste
		public static void level_resetEnvelops() {
			level_envelopsfound = 0;
			testEnvelopes();
			// Clearing level_doorOpening lets the HUD run the door-opening sequence again the next
			// time the door opens.
			level_doorOpening = false;
		}
		
		public static void level_AddEnvelop() {
			level_envelopsfound++;
			testEnvelopes();
		}	
		
		public static void level_SetEnvelopsNeeded(int needed) {
			level_envelopsneeded = needed;
			testEnvelopes();
			level_doorOpening = false;
		}
		
		public static int level_getEnvelopsFound() {
			return level_envelopsfound;
		}
		public static int level_getEnvelopsNeeded() {
			return level_envelopsneeded;
		}
		
		public static int getNextLevel() {
			return nextLevel;
		}
		
		public static void setNextLevel(int next) {
			nextLevel = next;
		}
		
		/// <summary>
		/// The door counts as open once the found count reaches the needed count, so a needed count
		/// of 0 opens it at once.
		/// </summary>
		private static void testEnvelopes() {
			if(level_envelopsfound>=level_envelopsneeded) {
				level_dooropen = true;
			} else
				level_dooropen = false;			
		}
	
		public static void ResetCount() {
			startLap = System.DateTime.Now;
		}
	
		/// <summary>
		/// Reads the system clock, so time spent paused still counts.
		/// </summary>
		public static float GetSecsElapsed() {
			System.TimeSpan span=(System.DateTime.Now - startLap);
			return (float)span.TotalSeconds; 
		}
	
	
		public static int GetPartialScore() {
			return partialScore; 
		}	
			
		public static void ResetPartialScore() {
			partialScore = 0; 
		}	
	
		public static int GetTotalScore() {
			return totalScore; 
		}	
				
		public static void ResetTotalScore() {
			totalScore = 0; 
			partialScore = 0;
		}	
	
		/// <summary>
		/// Points go to both the running level score and the total.
		/// </summary>
		public static void AddScore(int points) {
			partialScore += points;
			totalScore += points;
		}		
	
	
		// Use this for initialization
		void Start () {
			startLap = System.DateTime.Now;						
		}
	
		// Update is called once per frame
		void Update() {	}
	
	
	public static float volume_fx;
	public static float volume_music;
	
	private static Vector3 oldVelocity;
	protected static Vector3 oldAngularVelocity;
}
