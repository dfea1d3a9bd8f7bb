/*
 * Starts the AudioSource on the player's entry and stops it on exit, so every visit replays the
 * sound from its start.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger1 : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.audio.Play();
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.audio.Stop();
    }
}
