/*
 * Starts the AudioSource and the m_video1 movie together when the player enters, and pauses both
 * on exit, so picture and sound resume together on the next entry.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger_video1 : MonoBehaviour
{
    public Collider target;
    public AudioClip son;
    public MovieTexture m_video1;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            this.audio.Play();
            this.m_video1.Play();
        }
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            this.audio.Pause();
            this.m_video1.Pause();
        }
    }
}
