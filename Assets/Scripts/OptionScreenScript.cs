/*
 * Draws an options screen on a virtual canvas 768 units tall, with buttons that step the music and
 * effects volume and one that loads the Intro scene. A press changes a static volume on
 * globalSceneScript, then UpdateData saves it to PlayerPrefs and applies it to a scene audio
 * source, and OnGUI redraws each percentage on every call. Start must run first, since OnGUI
 * scales by the width that Start computes.
 */
using UnityEngine;

public class OptionScreenScript : MonoBehaviour {
	public Texture Titolo;
	public GUIStyle Musica;
	public GUIStyle Fx;
	public float TitoloPaddingTop;
	public float MusicaPaddingTop;
	public float FxPaddingTop;
	public GUIStyle Back;
	public float BackMargins;
	public float DataPaddingLeft;
	public GUIStyle DataStyle;
	
	
	/// <summary>
	/// The canvas width keeps the screen's aspect ratio: a 1024x600 screen gives 1024*768/600 =
	/// 1310.72, so both scale factors in OnGUI equal 0.78125.
	/// </summary>
	protected float screenwidth;
	protected float screenheight;
	
	public Texture sfondo;
	
	public OptionScreenScript() {}
	// Use this for initialization
	void Start () {	
		screenheight = 768;
		float v_r = screenheight/Screen.height;
		screenwidth = Screen.width * v_r;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;		
	}

	void OnGUI() {
		float v_mul_w = Screen.width / screenwidth;
		float v_mul_h = Screen.height / screenheight;
		
		Vector3 scale = new Vector3(v_mul_w, v_mul_h, 1.0f);
		Matrix4x4 my_mat = Matrix4x4.Scale( scale);
		
		GUI.matrix = my_mat;
		
		GUI.DrawTexture(new Rect(0,0, screenwidth, screenheight), sfondo);
		
		float v_top = TitoloPaddingTop;
		float v_left = (screenwidth-Titolo.width)/2;
		Rect v_titleRect = new Rect(v_left, v_top, Titolo.width, Titolo.height);
		GUI.DrawTexture(v_titleRect, Titolo);
		
		//musica
		v_top = v_top + v_titleRect.height + MusicaPaddingTop;
		v_left = (screenwidth-Musica.active.background.width)/2;
		Rect v_musicaRect = new Rect(v_left, v_top, Musica.active.background.width, Musica.active.background.height);
		if(GUI.Button(v_musicaRect, string.Empty, Musica)) {
			// Steps of 0.1 wrap past 1.0 back to 0. Rounding to two places first turns drift such
			// as 0.79999 into 0.8, so 1.0 is reached exactly.
			globalSceneScript.volume_music+=0.1f;
			globalSceneScript.volume_music = Round(globalSceneScript.volume_music, 2);
			if(globalSceneScript.volume_music>1.0f) 
				globalSceneScript.volume_music =0.0f;
			UpdateData(true);
		}
		// The label overlays the button and is narrowed on the right by DataPaddingLeft, and 0.3
		// shows as "30 %".
		Rect v_musicDataRect = new Rect(v_musicaRect.x, v_musicaRect.y, v_musicaRect.width-DataPaddingLeft, v_musicaRect.height);
		string data = string.Format("{0:0} %",Round(globalSceneScript.volume_music,2)*100.0f);		
		GUI.Label(v_musicDataRect, data, DataStyle);
		
		//Fx
		v_top = v_top + v_musicaRect.height + FxPaddingTop;
		v_left = (screenwidth-Fx.active.background.width)/2;
		Rect v_fxRect = new Rect(v_left, v_top, Fx.active.background.width, Fx.active.background.height);
		if(GUI.Button(v_fxRect, string.Empty, Fx)) {
			globalSceneScript.volume_fx+=0.1f;
			globalSceneScript.volume_fx = Round(globalSceneScript.volume_fx, 2);
			if(globalSceneScript.volume_fx>1.0f) 
				globalSceneScript.volume_fx =0.0f;
			UpdateData(false);
		}
		Rect v_fxDataRect = new Rect(v_fxRect.x, v_fxRect.y, v_fxRect.width-DataPaddingLeft, v_fxRect.height);
		data = string.Format("{0:0} %",Round(globalSceneScript.volume_fx,2)*100.0f);				
		GUI.Label(v_fxDataRect, data, DataStyle);		
		
		//back
		v_top = BackMargins;
		v_left = screenwidth-Back.active.background.width-BackMargins;
		Rect v_backRect = new Rect(v_left, v_top, Back.active.background.width, Back.active.background.height);
		if(GUI.Button(v_backRect, string.Empty, Back)) {
			AutoFade.LoadLevel("Intro",0.7f,0.5f,Color.black);
		}
		
		
	}	
	
	/// <summary>
	/// Saves the changed volume under its PlayerPrefs key. Music volume then goes to the "Game
	/// Music" object, while effects volume goes to "TestAudioProxy", whose clip is then played. If
	/// the object is missing, only that step is skipped.
	/// </summary>
	private void UpdateData(bool music){
		if(music == true){
			PlayerPrefs.SetFloat("volume_music", globalSceneScript.volume_music);
			GameObject gameGlobalAudio = GameObject.Find("Game Music");
			if(gameGlobalAudio != null){
				gameGlobalAudio.audio.volume = globalSceneScript.volume_music ;
			}
		} else {
			PlayerPrefs.SetFloat("volume_fx", globalSceneScript.volume_fx);
			GameObject testAudioProxy = GameObject.Find("TestAudioProxy");
			if(testAudioProxy != null){
				testAudioProxy.audio.volume = globalSceneScript.volume_fx;
				testAudioProxy.audio.Play();		
					
			}
		}
	}
	
	/// <summary>
	/// Round(0.79999, 2) scales to 79.999, rounds to 80 and divides back to 0.8.
	/// </summary>
	public static float Round(float value, int digits)
	{
	  float mult = Mathf.Pow(10.0f, digits);
	  return Mathf.Round(value * mult) / mult;
	}
}
