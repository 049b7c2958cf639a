/*
 * Shows a pause dialog over the game while globalSceneScript reports a pause, using the same
 * 768-unit virtual canvas as the other screens. The dialog centres two buttons that resume play or
 * return to level selection.
 */
using UnityEngine;

public class PauseScreenScript : MonoBehaviour {

	public Texture sfondo;
	
	public GUIStyle cmbRiprendi;
	public GUIStyle cmbMenu;
		
	public float buttonSpace = 20.0f;
	
	protected float screenwidth;
	protected float screenheight;
	
	public PauseScreenScript() {}
	// Use this for initialization
	void Start () {	
		screenheight = 768;
		float v_r = screenheight/Screen.height;
		screenwidth = Screen.width * v_r;
	}
	
	void OnGUI() {
		float v_mul_w = Screen.width / screenwidth;
		float v_mul_h = Screen.height / screenheight;
		
		Vector3 scale = new Vector3(v_mul_w, v_mul_h, 1.0f);
		Matrix4x4 my_mat = Matrix4x4.Scale( scale);
		
		GUI.matrix = my_mat;
		
		if(globalSceneScript.isPause()) {
			
			//rendo tt trasparente
			GUI.Box(new Rect(0,0,screenwidth, screenheight),string.Empty);
			
			Rect v_rect = new Rect((screenwidth-sfondo.width)/2, (screenheight-sfondo.height)/2, sfondo.width, sfondo.height);
			GUI.DrawTexture(v_rect, sfondo);
			
			float v_x = (v_rect.width - cmbRiprendi.active.background.width)/2 + v_rect.x;
			// The two buttons plus buttonSpace are centred vertically inside sfondo. With sfondo
			// 400 high at y 184 and buttons 100 high, v_y = (400-220)/2+184 = 274, and the second
			// button starts at 394.
			float v_y = (v_rect.height - (cmbRiprendi.active.background.height + cmbMenu.active.background.height+ buttonSpace))/2 + v_rect.y;
			Rect v_rect1 = new Rect(v_x, v_y, cmbRiprendi.active.background.width, cmbRiprendi.active.background.height);
			if(GUI.Button(v_rect1, string.Empty, cmbRiprendi)) {
				globalSceneScript.resetPause();
			}
			
			v_x = (v_rect.width - cmbMenu.active.background.width)/2 + v_rect.x;
			v_y+= cmbRiprendi.active.background.height + buttonSpace;
			Rect v_rect2 = new Rect(v_x, v_y, cmbMenu.active.background.width, cmbMenu.active.background.height);
			if(GUI.Button(v_rect2, string.Empty, cmbMenu)) {
				// Pause is cleared before loading because setPause set Time.timeScale to 0, which
				// would otherwise carry into the next scene.
				globalSceneScript.resetPause();
				AutoFade.LoadLevel("SelectLevel",0.5f,0.5f,Color.gray);				
			}
		}
		
	}
}
