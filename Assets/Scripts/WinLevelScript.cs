/*
 * Runs the level-complete screen. It reads the level index stored in globalSceneScript at Start
 * and lays out a per-level badge button next to a column of three buttons for replaying, advancing
 * or returning to level selection. Replaying and advancing both load LevelPreview; they differ
 * only in whether the stored next-level index is changed first.
 */
using UnityEngine;

public class WinLevelScript : MonoBehaviour {
	public Texture sfondo;
	
	public GUIStyle cmbGiocaAncora;
	public GUIStyle cmbProssimaEpoca;
	public GUIStyle cmbTornaMenu;
	public GUIStyle [] cmbBolli;
	
	public Texture testoBravo;
	public float testBravoTop;	
	public float testoBravoPAddingBottom;
	
	public float bolloToCmdDistance;
	
	protected int livello;
	
	protected float screenwidth;
	protected float screenheight;
	
	public GUIStyle CmbStyle;
		
	public WinLevelScript() {}
	// Use this for initialization
	void Start () {	
		screenheight = 768;
		float v_r = screenheight/Screen.height;
		screenwidth = Screen.width * v_r;
		// Index of the level just finished. It selects entries of cmbBolli and levelCode, so both
		// arrays must be longer than it.
		livello = globalSceneScript.getNextLevel();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	
	}
	
	// Update is called once per frame
	void Update () {}
	
	void OnGUI() {
		float v_mul_w = Screen.width / screenwidth;
		float v_mul_h = Screen.height / screenheight;
		
		Vector3 scale = new Vector3(v_mul_w, v_mul_h, 1.0f);
		Matrix4x4 my_mat = Matrix4x4.Scale( scale);
		
		GUI.matrix = my_mat;
		
		GUI.DrawTexture(new Rect(0,0, screenwidth, screenheight), sfondo);
		
		float v_top = testBravoTop;
		float v_left = (screenwidth-testoBravo.width)/2;
		Rect v_titleRect = new Rect(v_left, v_top, testoBravo.width, testoBravo.height);
		GUI.DrawTexture(v_titleRect, testoBravo);
		
		
		//left
		v_top = v_titleRect.y + v_titleRect.height + testoBravoPAddingBottom;
		
		// The badge and the button column are centred as one block, measured with cmbGiocaAncora's
		// width only.
		v_left = (screenwidth-cmbBolli[livello].active.background.width - bolloToCmdDistance - cmbGiocaAncora.active.background.width)/2;
		Rect v_rect = new Rect(v_left, v_top, cmbBolli[livello].active.background.width, cmbBolli[livello].active.background.height);
		if(GUI.Button(v_rect, string.Empty, cmbBolli[livello])) {
			string shortType = "A";
			string url;
			// Pressing the badge opens a share web page whose query carries the level's code and a
			// fixed type letter.
			url = string.Format("http://www.game-share.example/share/?l={0}&t={1}", globalSceneScript.levelCode[livello], shortType);
			Application.OpenURL(url);			
		}
		
		// Splits the badge's height into four equal gaps around the three buttons. With a badge
		// 400 high and buttons 80 high each, the gap is (400-240)/4 = 40, so the tops fall at +40,
		// +160 and +280.
		float v_y = (v_rect.height - cmbGiocaAncora.active.background.height - cmbProssimaEpoca.active.background.height - cmbTornaMenu.active.background.height)/4;
		v_left = v_rect.x + v_rect.width + bolloToCmdDistance;
		v_rect.x = v_left;
		v_top = v_rect.y + v_y;
		v_rect = new Rect(v_left, v_top, cmbGiocaAncora.active.background.width, cmbGiocaAncora.active.background.height);
		if(GUI.Button(v_rect, string.Empty,cmbGiocaAncora)) {
			AutoFade.LoadLevel("LevelPreview", 0.5f, 0.5f, Color.black);
		}
		
		v_top += cmbGiocaAncora.active.background.height +v_y;
		
		v_rect = new Rect(v_left, v_top, cmbProssimaEpoca.active.background.width, cmbProssimaEpoca.active.background.height);
		if(GUI.Button(v_rect, string.Empty, cmbProssimaEpoca)) {
			
			// Advances to the following level and wraps at maxLevels: with 5 levels, level 4 leads
			// to 0.
			int v_next = livello+1;
			
			if(v_next >= globalSceneScript.maxLevels){
				v_next = 0;
			}
			globalSceneScript.setNextLevel(v_next);
			AutoFade.LoadLevel("LevelPreview", 0.5f, 0.5f, Color.black);				
		}
		
		v_top += cmbProssimaEpoca.active.background.height + v_y;
		
		v_rect = new Rect(v_left, v_top, cmbTornaMenu.active.background.width, cmbTornaMenu.active.background.height);
		if(GUI.Button(v_rect, string.Empty, cmbTornaMenu)) {
			globalSceneScript.setNextLevel(0);
			AutoFade.LoadLevel("SelectLevel",0.8f,0.5f,Color.black);
		}
	}
}
