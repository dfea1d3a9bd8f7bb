/*
 * Plays this object's sound when the player enters and stops it when the player leaves, resetting
 * playback to the start.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger2 : MonoBehaviour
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
