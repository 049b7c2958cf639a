/*
 * Positions the camera in one of three modes chosen in Start from the "3dType" player preference,
 * which defaults to 1. Mode 1 gives a fixed orthographic view above plane, mode 2 a perspective
 * view that tracks target from above, and any other value a smoothed chase camera behind target.
 * updateCamera acts as a one-shot flag, so the fixed setup and the parallax rotation are applied
 * only on the first frame they run.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {
	
	public Transform target;
	public Transform plane;
	
	public bool followBall;
	public bool paralaxIfPlane;
	
	protected Quaternion stdRotation;
	
	public float relativeHeigth = 10;
	public float zDistance = 5;
	public float dampSpeed = 2;
	
	public float fixedParalaxK = 2.5f;
	public float fixedAlt = 5;
	public float fixedParalaxAlt = 3;
	public float fixedSpanMultiply = 0.05f;
	
	public bool updateCamera = true;
	
	
	// Use this for initialization
	void Start () {
		
		// Kept so chase mode can reset the rotation to the scene's starting orientation on every
		// frame.
		stdRotation = transform.rotation;
		
		switch(PlayerPrefs.GetInt("3dType", 1)){
		case 1:
			followBall = false;
			paralaxIfPlane = false;
			break;
		case 2:
			followBall = false;
			paralaxIfPlane = true;
			break;
		default:
			followBall = true;
			paralaxIfPlane = false;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(followBall){
			Vector3 wantedPosition = target.position + new Vector3(0, relativeHeigth, -zDistance);
			// Lerp covers a fraction Time.deltaTime * dampSpeed of the remaining gap each frame;
			// at 60 fps with dampSpeed 2 that is about 3.3 percent.
			transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * dampSpeed);
			transform.rotation = stdRotation;
			GetComponent<Camera>().orthographic = false;
			
		}else if(paralaxIfPlane){
			if(updateCamera){
				GetComponent<Camera>().orthographic = false;
				Vector3 angles = new Vector3(90 + fixedSpanMultiply, 90, 0);
				Quaternion rot = Quaternion.Euler(angles);
				transform.localRotation = rot;
				updateCamera = false;
			}
			
			Vector3 ppos = target.position + new Vector3(0, fixedParalaxAlt, 0);
			transform.position = ppos;
			
		}else if(updateCamera){
			GetComponent<Camera>().orthographic = true;
			GetComponent<Camera>().orthographicSize = 5.3f;
			
			Vector3 fpos = plane.position + new Vector3(0, fixedAlt, 0);
			transform.position = fpos;
			
			Vector3 angles = new Vector3(90 + fixedSpanMultiply, 90, 0);
			Quaternion rot = Quaternion.Euler(angles);
			transform.localRotation = rot;
			updateCamera = false;
		}
	}
	
}
