/*
 * Plays this object's AudioSource while the player is inside the trigger. Stop on exit makes the
 * next entry start from the beginning.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger : MonoBehaviour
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
