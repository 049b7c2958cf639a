/*
 * Handles the ball's gameplay events and writes the outcome into shared static state on
 * globalSceneScript: the win, loss and door flags, the score and the envelope count. Start and
 * restart both clear those flags and the envelope count. restart also returns the ball to the
 * position recorded in Start and makes it visible again after a loss hid it.
 */
using UnityEngine;

public class BasicBallScripts : MonoBehaviour {
	
	
	public AudioSource envelopAudioProxy;

	private Vector3 startPosition;
	
	// Use this for initialization
	void Start () {		
		globalSceneScript.level_win = false;
		globalSceneScript.level_loose = false;
		globalSceneScript.level_dooropen = false;
		
		startPosition = this.transform.position;
		
		globalSceneScript.level_resetEnvelops();		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	protected void restart(){
		this.transform.position = startPosition;
		GetComponent<Renderer>().enabled = true;
		globalSceneScript.level_win = false;
		globalSceneScript.level_loose = false;
		globalSceneScript.level_dooropen = false;
		
		globalSceneScript.level_resetEnvelops();
	}
	
	
	void OnTriggerEnter(Collider other){
		
		// Collecting an envelope adds 5 points and counts one more envelope, and the object is
		// deactivated so its trigger cannot fire again.
		if(other.gameObject.tag == "Buste"){
			if(envelopAudioProxy != null){
				envelopAudioProxy.volume = globalSceneScript.volume_fx;
				envelopAudioProxy.Play();
			}
			globalSceneScript.AddScore(5);
			globalSceneScript.level_AddEnvelop ();
			other.gameObject.SetActive(false);

		}
		
	}
	
	void OnCollisionEnter(Collision theCollision){
		
		// The loss plane is matched by object name and the goal by tag. On a loss the ball hides
		// itself and plays its own sound; on a win it plays the goal object's sound instead.
		if( theCollision.gameObject.name == "GameOverPlane" ){			
			GetComponent<AudioSource>().volume = globalSceneScript.volume_fx;
			GetComponent<AudioSource>().Play();
			GetComponent<Renderer>().enabled = false;
			
			globalSceneScript.level_win = false;
			globalSceneScript.level_loose = true;
			
		}else if( theCollision.gameObject.tag == "WinObj" ){
			globalSceneScript.level_win = true;
			globalSceneScript.level_loose = false;
			
			theCollision.gameObject.GetComponent<AudioSource>().volume = globalSceneScript.volume_fx;
			theCollision.gameObject.GetComponent<AudioSource>().Play();
		}
		
	}
	
}
