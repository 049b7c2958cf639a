using UnityEngine;

/// <summary>
/// Fades the screen to a colour, loads a scene, then fades back. Its object survives the load and
/// destroys itself once the screen is clear again.
/// </summary>
public class AutoFade : MonoBehaviour {
	
	private string level;
	private float fadeOutTime;
	private float fadeInTime;
	private Color color;
	
	private float alpha = 0;
	private bool loaded = false;
	
	// Only one scene load waits at a time: stdGUI asks again on every frame until the scene changes.
	private static bool fading = false;
	
	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color) {
		if(fading)
			return;
		fading = true;
		GameObject fadeObject = new GameObject("AutoFade");
		DontDestroyOnLoad(fadeObject);
		AutoFade fade = fadeObject.AddComponent<AutoFade>();
		fade.level = level;
		fade.fadeOutTime = fadeOutTime;
		fade.fadeInTime = fadeInTime;
		fade.color = color;
	}
	
	// Update is called once per frame
	void Update () {
		if(!loaded) {
			// A zero time jumps straight to the full colour.
			alpha = fadeOutTime > 0 ? alpha + Time.deltaTime/fadeOutTime : 1;
			if(alpha >= 1) {
				alpha = 1;
				loaded = true;
				fading = false;
				Application.LoadLevel(level);
			}
		} else {
			alpha = fadeInTime > 0 ? alpha - Time.deltaTime/fadeInTime : 0;
			if(alpha <= 0) {
				Destroy(gameObject);
			}
		}
	}
	
	void OnGUI() {
		// The lowest depth draws over every other script's GUI.
		GUI.depth = -1000;
		GUI.color = new Color(color.r, color.g, color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
