/*
 * Shows the game-over panel only while globalSceneScript.level_loose is set, which the ball script
 * raises when it hits the loss plane. The panel is a centered texture on a 768-unit-high virtual
 * canvas. A retry button and a back-to-menu button are stacked and centered inside it, and the
 * game-over message is drawn BorderTop below the panel's top.
 */
using UnityEngine;

public class GameOverScreenScript : MonoBehaviour {
	
	public Texture sfondo;
	public GUIStyle GiocaAncora;
	public GUIStyle TornaAlMenu;
	public Texture GameOverMessage;
	public float BorderTop  = 30;
	public float ButtonSpace = 1;
	
	protected float screenwidth;
	protected float screenheight;
	
	// Use this for initialization
	void Start () {
		  // inizializza le dimensioni dello schermo
   		  screenheight  = 768;
  		  float s = screenheight /  Screen.height;
 		  screenwidth  = Screen.width * s;
	}
	
	
	void OnGUI(){
		float fw =  Screen.width / screenwidth;
  		 float fh =  Screen.height / screenheight;

		Vector3 svector = new Vector3(fw, fh, 1) ;	
		Matrix4x4 zoom = Matrix4x4.Scale(svector);
		GUI.matrix = zoom;	
		
		if(globalSceneScript.level_loose){
						
			  // An empty box across the whole canvas sits behind the panel and covers the level
			  // view.
			  GUI.Box(new Rect(0, 0, screenwidth, screenheight),"");			
			
			
			
			
			
              Rect msgRect =  new Rect( (screenwidth - sfondo.width)/2, (screenheight-sfondo.height)/2, sfondo.width, sfondo.height);
              GUI.DrawTexture(msgRect, sfondo);

             // The two buttons plus ButtonSpace form one block centered in the panel: a 500-high
             // panel with two 100-high buttons and a gap of 1 starts the block 149.5 below the
             // panel's top.
             float ypos =  (msgRect.height - (GiocaAncora.active.background.height + ButtonSpace + TornaAlMenu.active.background.height ))/2 + msgRect.y;
             float xpos = (msgRect.width - GiocaAncora.active.background.width )/2 + msgRect.x;
             var btnRetryRect = new Rect(xpos, ypos, GiocaAncora.active.background.width, GiocaAncora.active.background.height);

             ypos = ypos + GiocaAncora.active.background.height + ButtonSpace;
             xpos = (msgRect.width - TornaAlMenu.active.background.width )/2 + msgRect.x;
             var btnBackRect = new Rect(xpos, ypos, TornaAlMenu.active.background.width, TornaAlMenu.active.background.height);

             ypos = BorderTop + msgRect.y;
             xpos = (msgRect.width - GameOverMessage.width )/2 + msgRect.x;
             GUI.DrawTexture(new Rect(xpos, ypos, GameOverMessage.width, GameOverMessage.height), GameOverMessage);
               // botton play
             if (GUI.Button(btnRetryRect, "", GiocaAncora)) {
				// Retry goes through LevelPreview, which reads the stored level index again; the
				// menu button goes to level selection.
				AutoFade.LoadLevel("LevelPreview",0.5f,0.5f,Color.black);
            } 
            
            if (GUI.Button(btnBackRect, "", TornaAlMenu)) {
				AutoFade.LoadLevel("SelectLevel",1f,0.5f,Color.gray);
            } 
         
         
		}
	}



}
