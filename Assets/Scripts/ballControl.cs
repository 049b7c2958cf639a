/*
 * Pushes the ball by device tilt on each physics step, and holds it still once the level is won or
 * lost.
 */
using UnityEngine;

public class ballControl : MonoBehaviour {
	
	protected FollowCamera fc;
	public float force = 1f;
	public float accellerationMultiplier = 1f;
	
	// Use this for initialization
	void Start () {		
		GameObject camera = GameObject.Find("Main Camera");
		fc = (FollowCamera)camera.GetComponent("FollowCamera");
	}
	
	void FixedUpdate(){
		Vector3 drawForce = Vector3.zero;
		if(globalSceneScript.level_win || globalSceneScript.level_loose ) {
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
		} else {
			// With followBall set, the tilt axes are rotated a quarter turn: device y drives x,
			// and negative device x drives z.
			if(fc.followBall){
				 drawForce.x = Input.acceleration.y*accellerationMultiplier;
				 drawForce.z = - Input.acceleration.x*accellerationMultiplier;
			} else {
				 drawForce.x = Input.acceleration.x*accellerationMultiplier;
				 drawForce.z = Input.acceleration.y*accellerationMultiplier;
			}
			
			// Caps the push at unit length, so a tilt of (0.9, 0.9) with multiplier 1 becomes
			// about (0.71, 0.71) before it is scaled by force.
			if(drawForce.sqrMagnitude > 1.0f)
				drawForce.Normalize();
			
			rigidbody.AddForce(drawForce*force);			
		}
	}
}
