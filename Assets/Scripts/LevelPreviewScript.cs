/*
 * Shows a preview of the level chosen on the selection screen. globalSceneScript.getNextLevel()
 * gives an index into three parallel arrays (preview image, name image and scene name), so each
 * array needs an entry at that index. Clicking either image fades into that level's scene, and the
 * back button returns to level selection.
 */
using UnityEngine;

public class LevelPreviewScript : MonoBehaviour {
	
	public Texture[] textLevelPreview;	
	public Texture[] textLevelName;	
	
	public string[] txtScenes;
	
	public GUIStyle cmbStyle;
	public GUIStyle frecciaCmb;
	public GUIStyle frecciaBackCmb;
	
	public Texture sfondo;

	public float TextImageSpace;
	public float FrecciaImageSpace;
	public float topMargin;
	
	public GUIStyle CmbStyle;	
		
	public GUIStyle Back;
	public float BackMargins;
	
	protected float screenwidth;
	protected float screenheight;
	
	
	
	// Use this for initialization
	void Start () {
		
		  // inizializza le dimensioni dello schermo
   		  screenheight  = 768;
  		  float s = screenheight /  Screen.height;
 		  screenwidth  = Screen.width * s;
		  
		  Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){
		float fw =  Screen.width / screenwidth;
  		 float fh =  Screen.height / screenheight;

		Vector3 svector = new Vector3(fw, fh, 1) ;	
		Matrix4x4 zoom = Matrix4x4.Scale(svector);
		GUI.matrix = zoom;	
		
		// Read on every OnGUI pass rather than cached, so it reflects whatever index setNextLevel
		// last stored.
		int index = globalSceneScript.getNextLevel();
		
		GUI.DrawTexture(new Rect(0,0,screenwidth, screenheight), sfondo);
		
		float hpos = (screenwidth - textLevelPreview[index].width)/2;		
		Rect btnTextLevelPreview = new Rect (hpos, topMargin, textLevelPreview[index].width, textLevelPreview[index].height);
		
		// The texture is passed as the button content and drawn with cmbStyle, so the image itself
		// is the clickable area.
		if(GUI.Button(btnTextLevelPreview, textLevelPreview[index], cmbStyle)) {
			AutoFade.LoadLevel(txtScenes[index],0.3f,0.6f,Color.black);
        }
		
		hpos = (screenwidth - textLevelName[index].width)/2;		
		// The name is centered TextImageSpace below the preview image's bottom edge.
		float ypos = btnTextLevelPreview.y + btnTextLevelPreview.height + TextImageSpace;		
		Rect btnTextLevelName = new Rect (hpos, ypos, textLevelName[index].width, textLevelName[index].height);
		
		if(GUI.Button(btnTextLevelName,textLevelName[index] , cmbStyle)) {
			AutoFade.LoadLevel(txtScenes[index],0.3f,0.6f,Color.black);
        }
		
		
		 ypos = BackMargins;
        float xpos = screenwidth -  Back.active.background.width - BackMargins;
        var btnBackRect = new Rect(xpos, ypos, Back.active.background.width, Back.active.background.height);
        if(GUI.Button(btnBackRect, "", Back)) {
				AutoFade.LoadLevel("SelectLevel",0.3f,0.3f,Color.black);
        } 
		
		
		
		
		
	}
	
}
