/*
 * Sets the aide text to a video hint while the player stands in the trigger, and empties it when
 * the player leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class aide_trigger_video1 : MonoBehaviour
{
    public Collider target;
    public GUIText aide;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.aide.text = "Approchez vous pour déclencher la vidéo et reculez pour faire pause.";
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.aide.text = string.Empty;
    }
}
