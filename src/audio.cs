/*
 * Plays the jump clip when the jump button is released, unless audio is already playing.
 */
using System;
using UnityEngine;
[Serializable()]
public partial class audio : MonoBehaviour
{
    public AudioClip jump;

    public virtual void Update()
    {
        // The isPlaying check stops a release mid-playback from restarting the clip.
        if (CFInput.GetButtonUp("jump") && !audio.isPlaying)
        {
            audio.clip = jump;
            audio.Play();
        }
    }

    public virtual void Main()
    {
    }
}
