/*
 * Draws the info screen on a 768-unit-high virtual canvas scaled through GUI.matrix. It shows a
 * full background, a back button BackMargins from the top-right corner that fades to the Intro
 * scene, and a centered text texture. Start keeps the device awake while the screen is open.
 */
using UnityEngine;

public class InfoScript : MonoBehaviour {
	
	
	public Texture sfondo;
	
	public GUIStyle Back;
	public float BackMargins;
	
	public Texture scritte;

	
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
        float xpos = screenwidth -  Back.active.background.width - BackMargins;
        var btnBackRect = new Rect(xpos, ypos, Back.active.background.width, Back.active.background.height);
        if(GUI.Button(btnBackRect, "", Back)) {
				AutoFade.LoadLevel("Intro",0.7f,0.5f,Color.black);
        } 
		
		
		
		// The text texture is drawn after the back button, so where the two overlap it covers the
		// button's image.
		GUI.DrawTexture(new Rect((screenwidth - scritte.width)/2 , (screenheight - scritte.height)/2 , scritte.width, scritte.height), scritte);

	}
	

	

}
