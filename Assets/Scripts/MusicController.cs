using System;
using UnityEngine;


[Serializable]
public class MusicController : MonoBehaviour
{
    public bool startMucic;
    public bool playIfDifferent;
    public AudioClip NewMusic;
    public MusicController()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Awake()
    {
        // Looks up the object by the name "Game Music" on every scene load, so the persistent
        // music object must keep exactly that name.
        GameObject gameObject = null;
        if (this.startMucic)
        {
            gameObject = GameObject.Find("Game Music");
            if (gameObject != ((UnityEngine.Object)null))
            {
                // If nothing is playing, the new clip starts regardless of playIfDifferent.
                if (!gameObject.audio.isPlaying)
                {
                    gameObject.audio.clip = this.NewMusic;
                    // The saved "volume_music" setting is reread on each start, falling back to
                    // 0.5 when never saved.
                    gameObject.audio.volume = PlayerPrefs.GetFloat("volume_music", 0.5f);
                    gameObject.audio.Play();
                }
                else if (this.playIfDifferent)
                {
                    // Compares clip names, not clip objects, so two different clips sharing a name
                    // never trigger a switch.
                    if (this.NewMusic.name != gameObject.audio.clip.name)
                    {
                        gameObject.audio.Stop();
                        gameObject.audio.clip = this.NewMusic;
                        gameObject.audio.volume = PlayerPrefs.GetFloat("volume_music", 0.5f);
                        gameObject.audio.Play();
                    }
                }
                else
                {
                    // Without playIfDifferent, the track restarts from the beginning even when it
                    // is the same clip.
                    gameObject.audio.Stop();
                    gameObject.audio.clip = this.NewMusic;
                    gameObject.audio.volume = PlayerPrefs.GetFloat("volume_music", 0.5f);
                    gameObject.audio.Play();
                }
            }


        }
        else
        {
            // With startMucic off, the scene silences the music.
            gameObject = GameObject.Find("Game Music");

            if (gameObject != ((UnityEngine.Object)null))
                gameObject.audio.Stop();

            
        }

        
    }

    public virtual void Main()
    {
    }
}
