/*
 * Runs the in-level HUD: a top-right bar with time, score and envelope count, plus a camera-mode
 * button and a pause button that are hidden once the level ends or while paused. Start restarts
 * the lap timer, registers EnvelopsNeeded with globalSceneScript and plays the maze's Letterine
 * animation. OnGUI also reacts to globalSceneScript's flags. When the door opens it plays the door
 * animation, lights and sounds once, and after a win it shows winnerImage and later loads the
 * WinLevel scene.
 */
using UnityEngine;

public class stdGUI : MonoBehaviour {
	
	public GUIStyle cmbStyle;
	public GUIStyle infoStyle;
	
	public int EnvelopsNeeded;
	public float barraPadding= 5;
	public float barraMargin = 4;
	
	public Texture barra;
	
	public GameObject maze;
	
	public Texture 		winnerImage;
	public float winToNewSceneDelay = 4.0f;
	/// <summary>
	/// Time.time after which WinLevel loads; 0 means no deadline has been set yet.
	/// </summary>
	private float 		 winNextScene;
	public float EnvelopAnimationSpeed = 0.8f;
	
	
	
	public float lastElapsedSecond;
	
	public GUIStyle bottonePausa;
	public GUIStyle bottoneView;
	public GUIStyle bottoneViewZoomed;
	public GUIStyle bottoneView3D;
	
	
	protected float screenwidth;
	protected float screenheight;
	
	
	// Use this for initialization
	void Start () {	
		screenheight = 768;
		float v_r = screenheight/Screen.height;
		screenwidth = Screen.width * v_r;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	
		
		globalSceneScript.ResetCount();
		globalSceneScript.level_SetEnvelopsNeeded(EnvelopsNeeded);
		
		//imposto la velocità di animazione
		maze.animation["Letterine"].speed=EnvelopAnimationSpeed;
		maze.animation.Play("Letterine");		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI() {
		float v_mul_w = Screen.width / screenwidth;
		float v_mul_h = Screen.height / screenheight;
		
		Vector3 scale = new Vector3(v_mul_w, v_mul_h, 1.0f);
		Matrix4x4 my_mat = Matrix4x4.Scale( scale);
		
		GUI.matrix = my_mat;
		
		//sfondo		
		Rect v_rect = new Rect(screenwidth-barra.width-barraPadding,barraPadding, barra.width, barra.height);
		GUI.DrawTexture(v_rect, barra);
		
		//calcoloazione dei rect interni
		float v_left = v_rect.x;
		float v_top = v_rect.y+barraMargin;
		// The bar splits into three equal cells with four margins: a 600-wide bar with margin 4
		// gives (600-16)/3 ≈ 194.67 per cell.
		float v_barraWidth = (v_rect.width-barraMargin*4)/3;
		
		Rect v_timeRect = new Rect(v_left, v_top, v_barraWidth, v_rect.height);
		v_left +=v_barraWidth+barraMargin;
		Rect v_scoreRect = new Rect(v_left, v_top, v_barraWidth, v_rect.height);
		v_left +=v_barraWidth+barraMargin;
		Rect v_envelopsRect = new Rect(v_left, v_top, v_barraWidth, v_rect.height);
		
		//left circolo
		Rect v_circleRect = new Rect(barraPadding, barraPadding, v_rect.height, v_rect.height);
		
		//pausa
		Rect v_circlePausaRect = new Rect(v_circleRect.x+v_circleRect.width+barraPadding, v_circleRect.y, v_circleRect.width, v_circleRect.height);

		//mette a "boh" lo stato della camera
		GameObject gameMainCamera  = GameObject.Find ("Main Camera");
		FollowCamera gameFollowCamera = (FollowCamera)gameMainCamera.GetComponent ("FollowCamera");
		
		if(!globalSceneScript.level_win && !globalSceneScript.level_loose && !globalSceneScript.isPause()) {
			// One button cycles the FollowCamera flags through three states, with a different
			// style in each. followBall on goes to both flags off (saved as 1). Both off goes to
			// paralaxIfPlane on (saved as 2), which goes to both on (saved as 3), which is
			// followBall on again. updateCamera is set on every change.
			if(gameFollowCamera.followBall) {
				if(GUI.Button(v_circleRect, string.Empty, bottoneView)) {
					gameFollowCamera.followBall=false;
					gameFollowCamera.paralaxIfPlane = false;
					gameFollowCamera.updateCamera = true;
					PlayerPrefs.SetInt("3dType", 1);
					
				}
			} else if (!gameFollowCamera.paralaxIfPlane){
				if(GUI.Button(v_circleRect, string.Empty, bottoneViewZoomed)) {
					gameFollowCamera.paralaxIfPlane = true;
					gameFollowCamera.updateCamera = true;
					PlayerPrefs.SetInt("3dType", 2);
					
				}
			} else {
				if(GUI.Button(v_circleRect, string.Empty, bottoneView3D)) {
					gameFollowCamera.paralaxIfPlane = true;
					gameFollowCamera.followBall = true;
					gameFollowCamera.updateCamera = true;
					PlayerPrefs.SetInt("3dType", 3);
				}
			}
			
			//pausa
			if(GUI.Button(v_circlePausaRect, string.Empty, bottonePausa)) {
				globalSceneScript.setPause();					
			}
		}
		
		//textarea centrale		
		string text= string.Format("Buste  {0:0}/{1:0}", globalSceneScript.level_getEnvelopsFound(), globalSceneScript.level_getEnvelopsNeeded());
		
		// The clock is sampled only while the level is still running, so the displayed time
		// freezes when the level is won or lost; 125.4 seconds shows as 02:05.
		if(!globalSceneScript.level_win && !globalSceneScript.level_loose) {
			lastElapsedSecond = globalSceneScript.GetSecsElapsed();
		}
		int minutesin = (int)Mathf.Floor(lastElapsedSecond/60);
		int secondi = (int)Mathf.Floor(lastElapsedSecond%60);
		
		string text2= string.Format("{0:00}:{1:00}", minutesin,secondi);
		
		GUI.TextArea(v_envelopsRect, text, infoStyle);
		GUI.TextArea(v_timeRect, text2, infoStyle);
		
		text= string.Format("Score  {0:0}", globalSceneScript.GetTotalScore());
		GUI.TextArea(v_scoreRect, text, infoStyle);
		
		//apro la porta		
		if(globalSceneScript.level_dooropen && !globalSceneScript.level_doorOpening) {
			maze.animation.Play("opendoor");
			
			GameObject[] luci = GameObject.FindGameObjectsWithTag("OpenDoorLight");
			foreach(GameObject v_luce in luci){
				v_luce.light.intensity = 1;
			}
			
			//suoni
			GameObject[] goSounds;
			goSounds = GameObject.FindGameObjectsWithTag("OpenDoorObject");
			foreach(GameObject goSound in goSounds) {
				if (goSound.audio != null) {
					goSound.audio.volume = globalSceneScript.volume_fx;
					goSound.audio.Play();
				}
			}
			
			globalSceneScript.level_doorOpening = true; 
		}
		
		if(globalSceneScript.level_win) {
			Rect v_winRect = new Rect((screenwidth-winnerImage.width)/2,(screenheight-winnerImage.height)/2, winnerImage.width, winnerImage.height);
			//rendo trasparente tutto lo sfondo			
			
			GUI.Box(new Rect(0,0,screenwidth, screenheight),string.Empty);
			GUI.DrawTexture(v_winRect, winnerImage);
			
			// The first call after a win sets the deadline: if the win is first seen at Time.time
			// 10 with the default delay of 4, the scene loads once Time.time passes 14.
			if(winNextScene<= 0) {
				winNextScene = Time.time+winToNewSceneDelay;
			}
			if(Time.time>winNextScene) {
				AutoFade.LoadLevel("WinLevel", 0.5f, 0.5f, Color.black);
			}
		}
	}	
}
