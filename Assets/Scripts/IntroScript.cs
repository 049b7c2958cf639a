/*
 * Runs the main menu. Start resets the running total score, loads the effects and music volumes
 * from player preferences into globalSceneScript (0.5 when none were saved) and keeps the device
 * awake. OnGUI lays out, on a 768-unit-high canvas scaled to the screen, a centered column of
 * logo, title and play button, each placed a margin below the previous item. A right-hand column
 * holds options, info, help and credits buttons, and every button fades to its own scene.
 */
using UnityEngine;

public class IntroScript : MonoBehaviour {
	
	public Texture logoZenneza;
	public float logoZennezaTopMargin;
	
	public Texture sfondo;
	
	public Texture labirintoText;
	public float labirintoTextTopMargin;
	
	public GUIStyle giocaStyle;
	public float giocaTopMargin;
	
	public GUIStyle opzioniStyle;
	public float opzioniMargin  = 15;
	
	public GUIStyle creditStyle;
	
	public GUIStyle infoStyle;
	
	public GUIStyle helpStyle;
	public float buttonSpaces = 5;
	
	protected float screenwidth;
	protected float screenheight;
	
	
	// Use this for initialization
	void Start () {
		
		// Returning to the menu starts a new session, so the total score does not carry over from
		// earlier play.
		globalSceneScript.ResetTotalScore();
		
		  // inizializza le dimensioni dello schermo
   		  screenheight  = 768;
  		  float s = screenheight /  Screen.height;
 		  screenwidth  = Screen.width * s;		  
		  
		  // Other scenes read these shared volumes; the ball script, for example, sets each
		  // sound's volume from volume_fx before playing it.
		  globalSceneScript.volume_fx = PlayerPrefs.GetFloat("volume_fx",0.5f);
		  globalSceneScript.volume_music = PlayerPrefs.GetFloat("volume_music",0.5f);
		  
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
		
		
		float hpos = (screenwidth - logoZenneza.width)/2;
		var btnLogoZenneza = new Rect(hpos, logoZennezaTopMargin,  logoZenneza.width,  logoZenneza.height);
		GUI.DrawTexture(btnLogoZenneza, logoZenneza);

		
		// This is the logo's bottom edge plus labirintoTextTopMargin: a margin of 20, a logo 150
		// high and a title margin of 10 put the title at 180.
		float vpos = logoZennezaTopMargin + logoZenneza.height + labirintoTextTopMargin;	
		
		hpos = (screenwidth - labirintoText.width)/2;
		var btnlabirintoText = new Rect(hpos, vpos,  labirintoText.width,  labirintoText.height);
		GUI.DrawTexture(btnlabirintoText, labirintoText);
		
		float ypos = vpos + labirintoText.height + giocaTopMargin;
		
		hpos = (screenwidth - giocaStyle.active.background.width)/2;
		var btnGioca = new Rect(hpos, ypos,  giocaStyle.active.background.width,  giocaStyle.active.background.height);
        if(GUI.Button(btnGioca, "", giocaStyle)) {
			  AutoFade.LoadLevel("SelectLevel",0.3f,0.3f,Color.black);
        } 
		
		
		// The side column starts opzioniMargin from the top, and each later button begins
		// buttonSpaces below the previous button's bottom. All of them are right-aligned
		// opzioniMargin in from the right edge.
		float opos = opzioniMargin;
        float ipos = screenwidth -  opzioniStyle.active.background.width - opzioniMargin;
        var btnOptRect = new Rect(ipos, opos, opzioniStyle.active.background.width, opzioniStyle.active.background.height);
        if(GUI.Button(btnOptRect, "", opzioniStyle)) {
			  AutoFade.LoadLevel("Options",0.3f,0.3f,Color.black);
        } 
		
		opos = btnOptRect.y + btnOptRect.height + buttonSpaces;
        ipos = screenwidth -  infoStyle.active.background.width - opzioniMargin;
        var btnInfoRect = new Rect(ipos, opos, infoStyle.active.background.width, infoStyle.active.background.height);
        if(GUI.Button(btnInfoRect, "", infoStyle)) {
			  AutoFade.LoadLevel("Info",0.3f,0.3f,Color.black);
        } 
		
		opos = btnInfoRect.y + btnInfoRect.height + buttonSpaces;
        ipos = screenwidth -  helpStyle.active.background.width - opzioniMargin;
        var btnHelpRect = new Rect(ipos, opos, helpStyle.active.background.width, helpStyle.active.background.height);
        if(GUI.Button(btnHelpRect, "", helpStyle)) {
			  AutoFade.LoadLevel("Help",0.3f,0.3f,Color.black);
        } 
		
		opos = btnHelpRect.y + btnHelpRect.height + buttonSpaces;
        ipos = screenwidth -  creditStyle.active.background.width - opzioniMargin;
        var btnCreditRect = new Rect(ipos, opos, creditStyle.active.background.width, creditStyle.active.background.height);
        if(GUI.Button(btnCreditRect, "", creditStyle)) {
			  AutoFade.LoadLevel("Credits",0.3f,0.3f,Color.black);
        } 
	}
	
	

}
