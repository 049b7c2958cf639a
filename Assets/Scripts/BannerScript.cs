/*
 * Draws a horizontal banner strip in OnGUI on a virtual canvas 768 units high whose width follows
 * the screen's aspect ratio. The center texture is tiled first, then the left and right end caps
 * and a centered logo are painted over the tiles. Start fixes the canvas size and converts
 * bannerTop once, and OnGUI then uses both on every pass.
 */
using UnityEngine;

public class BannerScript : MonoBehaviour {
	
	public float bannerTop;
	
	public Texture bannerLeft;
	public Texture bannerRight;
	public Texture bannerCenter;
	public Texture bannerLogo;
	
	public bool alignToBottom;
	
	protected float screenwidth;
	protected float screenheight;
	
	
	// Use this for initialization
	void Start () {
		
		  // inizializza le dimensioni dello schermo
   		  screenheight  = 768;
  		  float s = screenheight /  Screen.height;
 		  screenwidth  = Screen.width * s;
		
		if(alignToBottom){
			// With alignToBottom, bannerTop is read as a gap from the bottom edge: a left texture
			// 100 high and a bannerTop of 20 give 768 - 100 - 20 = 648.
			bannerTop = screenheight - bannerLeft.height - bannerTop;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnGUI(){
		
        GUI.depth = 0;
		
		//resize
		 float fw =  Screen.width / screenwidth;
  		 float fh =  Screen.height / screenheight;
		
		
		// Both factors equal Screen.height / 768, because screenwidth was scaled by the same
		// ratio; a 1536x1024 screen gives a 1152x768 canvas and a factor of 1.333 on both axes.
		Vector3 svector = new Vector3(fw, fh, 1) ;	
		Matrix4x4 zoom = Matrix4x4.Scale(svector);
		GUI.matrix = zoom;	
	

		// Only whole tiles are drawn, because the integer division truncates: a 1152-wide canvas
		// with 256-wide tiles gives 4 tiles ending at 1024.
		int numLoop = ( (int) screenwidth / bannerCenter.width );
		
		for(int i=0; i < numLoop; i++){
			
			float xpps = bannerCenter.width * i;
			GUI.DrawTexture(new Rect(xpps, bannerTop, bannerCenter.width, bannerCenter.height), bannerCenter);
		}
		
		GUI.DrawTexture(new Rect(0, bannerTop, bannerLeft.width, bannerLeft.height), bannerLeft);
		
		float xpos2 = screenwidth-  bannerRight.width ;
		GUI.DrawTexture(new Rect(xpos2, bannerTop, bannerRight.width, bannerRight.height), bannerRight);
		
		float ppos = (screenwidth - bannerLogo.width) / 2;
		GUI.DrawTexture(new Rect(ppos, bannerTop, bannerLogo.width, bannerLogo.height), bannerLogo);
		
	}
	
}
