/*
 * Plays this object's AudioSource while the player is inside the trigger and pauses it on exit, so
 * playback resumes where it stopped.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger_audio_labo : MonoBehaviour
{
    public Collider target;
    public AudioClip son;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.audio.Play();
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.audio.Pause();
    }
}
