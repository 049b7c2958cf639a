/*
 * Draws the credits screen on a 768-unit-high virtual canvas scaled to the screen through
 * GUI.matrix. The screen holds a full background, a back button in the top-right corner that fades
 * to the Intro scene, a centered logo with a site-link button under it, and a bottom banner
 * holding a social-media button. Buttons take their size from their style's active or normal
 * background texture, so those textures must be assigned. Start also keeps the device from
 * sleeping while the screen is open.
 */
using UnityEngine;

public class CreditScript : MonoBehaviour {
	

	public Texture sfondo;
	
	public GUIStyle Back;
	public float BackMargins;
	
	public Texture Logo1;
	public float Logo1TopMargin  = 20;
	
	public GUIStyle cmbWWWZenneza;
	public float cmbWWWZennezaTopMargin  = 10;
	
	public GUIStyle bannerStyle;
	public float bannerTop = 500;
	
	public GUIStyle socialStyle;
	
	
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
	
	
	void OnGUI(){
		
		float fw =  Screen.width / screenwidth;
  		float fh =  Screen.height / screenheight;

		Vector3 svector = new Vector3(fw, fh, 1) ;	
		Matrix4x4 zoom = Matrix4x4.Scale(svector);
		GUI.matrix = zoom;	
		
		GUI.DrawTexture(new Rect(0,0,screenwidth, screenheight), sfondo);
		
	     float ypos = BackMargins;
        // The back button is right-aligned, with its right edge BackMargins in from the canvas's
        // right edge.
        float xpos = screenwidth -  Back.active.background.width - BackMargins;
        var btnBackRect = new Rect(xpos, ypos, Back.active.background.width, Back.active.background.height);
        if(GUI.Button(btnBackRect, "", Back)) {
				AutoFade.LoadLevel("Intro",0.7f,0.5f,Color.black);
        } 
		
		float hpos = (screenwidth - Logo1.width)/2;
		var btnLogo1 = new Rect(hpos, Logo1TopMargin,  Logo1.width,  Logo1.height);
		GUI.DrawTexture(btnLogo1, Logo1);
		
		
		
		hpos = (screenwidth - cmbWWWZenneza.active.background.width)/2;
		// The site link sits centred, cmbWWWZennezaTopMargin below the logo's bottom edge.
		float ypos2 = btnLogo1.y + btnLogo1.height + cmbWWWZennezaTopMargin;
		var btnWWWZenneza = new Rect(hpos, ypos2, cmbWWWZenneza.active.background.width, cmbWWWZenneza.active.background.height);
        if(GUI.Button(btnWWWZenneza, "", cmbWWWZenneza)) {
	       // deve partire il link ad un browser
		   Application.OpenURL("http://www.sponsor.example");
        }
		
		
		// The banner runs from bannerTop down to the canvas bottom; with the default of 500 it is
		// 268 units high.
		var bannerRec = new Rect(0, bannerTop, screenwidth, screenheight - bannerTop);
		string URL = "http://www.sponsor.example/landing/social";
		GUI.Label(bannerRec, "", bannerStyle);
		
		// The social button is centered horizontally and bottom-aligned in the banner: a texture
		// 60 high gives y = 500 + (268 - 60) = 708.
		var socialMediaBtn = new Rect( ( screenwidth - socialStyle.normal.background.width ) /2, bannerRec.y + (bannerRec.height - socialStyle.normal.background.height), socialStyle.normal.background.width, socialStyle.normal.background.height);
        if(GUI.Button(socialMediaBtn, "", socialStyle)) {
	       // deve partire il link ad un browser
		   Application.OpenURL(URL);
        }

	}
	
	

}
