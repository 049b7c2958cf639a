/*
 * Draws the level-selection screen as a single row with one column per entry of textText; each
 * column has a level button and a caption image under it. Clicking either stores the column's
 * index with globalSceneScript.setNextLevel and fades to LevelPreview, which reads the index back.
 * cmbLevels needs at least as many styles as textText has entries.
 */
using UnityEngine;

public class LoadLevelMainScript : MonoBehaviour {
	
	public float LeftRightBorder;
	public float TopBorder;
	
	public Texture sfondo;
	
	public GUIStyle[] cmbLevels;
	public Texture[] textText;
	public float ImageWith;
	
	public GUIStyle buttonStyle;
	public GUIStyle buttonTextStyle;

	
	public float textVerticalSpace;
	
	
	protected float screenwidth;
	protected float screenheight;
	
	public GUIStyle Back;
	public float BackMargins;
	
	
	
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
		
		GUI.DrawTexture(new Rect(0,0,screenwidth, screenheight), sfondo);
	
		float posx = LeftRightBorder;
		
		// rs is the gap between columns, chosen so the first column starts and the last ends
		// LeftRightBorder from the edges: a 1152 canvas, a border of 50, a width of 200 and four
		// columns give (1052 - 800) / 3 = 84.
		float rs =  ( screenwidth - LeftRightBorder*2 ) -  (ImageWith * textText.Length);
		
		
		rs = rs / (textText.Length - 1);
		
		
		
		// Heights keep each texture's aspect ratio at width ImageWith: a 400x300 background with a
		// width of 200 gives pp 2 and a height of 150. The first style sets the height for every
		// level button.
		float pp = cmbLevels[0].active.background.width / ImageWith;	
		float sizeH = cmbLevels[0].active.background.height / pp;		
		float poy = TopBorder + sizeH + textVerticalSpace;
		
		for(int i = 0; i < textText.Length; i++){
			
			Rect btnLevelRec = new Rect (posx, TopBorder, ImageWith, sizeH);

			if(GUI.Button(btnLevelRec, "", cmbLevels[i])) {
			  globalSceneScript.setNextLevel(i);
			  AutoFade.LoadLevel("LevelPreview",0.3f,0.3f,Color.black);
			}
			
			
			float qp = textText[i].width / ImageWith;	
			float sizeText = textText[i].height / qp;		
			
			Rect btnTextRec = new Rect (posx, poy, ImageWith, sizeText);
			
			if(GUI.Button(btnTextRec, textText[i], buttonTextStyle)) {
					globalSceneScript.setNextLevel(i);
					AutoFade.LoadLevel("LevelPreview",0.3f,0.3f,Color.black);
			} 
			
			

			// With one column, rs comes from a division by zero and is infinite, but posx only
			// advances after that column is drawn.
			posx = posx + rs + ImageWith;
		}
		
		
        float ypos = BackMargins;
        float xpos = screenwidth -  Back.active.background.width - BackMargins;
        var btnBackRect = new Rect(xpos, ypos, Back.active.background.width, Back.active.background.height);
        if(GUI.Button(btnBackRect, "", Back)) {
				AutoFade.LoadLevel("Intro",0.7f,0.5f,Color.black);
        } 
			
		
		
	}
}
