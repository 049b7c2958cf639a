/*
 * Plays or stops the music on a scene object named "Game Music" when this component wakes. If
 * startMucic is set, it puts NewMusic on that object's audio source, sets the volume saved under
 * "volume_music" (0.5 if none is saved) and plays it. Otherwise it stops that music. If no object
 * with that name exists, nothing happens.
 */
using System;
using UnityEngine;


[Serializable]
public class MusicController : MonoBehaviour
{
    public bool startMucic;
    /// <summary>
    /// Matters only when music is already playing: true keeps a clip with the same name playing,
    /// false always restarts with NewMusic.
    /// </summary>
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
        GameObject gameMusic = null;
        if (this.startMucic)
        {
            gameMusic = GameObject.Find("Game Music");
            if (gameMusic != null)
            {
                // When nothing is playing, NewMusic starts whatever playIfDifferent says.
                if (!gameMusic.audio.isPlaying)
                {
                    gameMusic.audio.clip = this.NewMusic;
                    gameMusic.audio.volume = PlayerPrefs.GetFloat("volume_music", 0.5f);
                    gameMusic.audio.Play();
                }
                else if (this.playIfDifferent)
                {
                    // Clips are compared by name, so a different clip asset with the same name
                    // keeps playing without a restart.
                    if (this.NewMusic.name != gameMusic.audio.clip.name)
                    {
                        gameMusic.audio.Stop();
                        gameMusic.audio.clip = this.NewMusic;
                        gameMusic.audio.volume = PlayerPrefs.GetFloat("volume_music", 0.5f);
                        gameMusic.audio.Play();
                    }
                }
                else
                {
                    // With playIfDifferent off, even the same clip is stopped and played again
                    // from the start.
                    gameMusic.audio.Stop();
                    gameMusic.audio.clip = this.NewMusic;
                    gameMusic.audio.volume = PlayerPrefs.GetFloat("volume_music", 0.5f);
                    gameMusic.audio.Play();
                }
            }


        }
        else
        {
            gameMusic = GameObject.Find("Game Music");

            if (gameMusic != null)
                gameMusic.audio.Stop();

            
        }

        
    }

    public virtual void Main()
    {
    }
}
