/*
 * Shows a help line in aide while an object tagged Player is inside this trigger, and clears it
 * when that object leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class aide_trigger_croix : MonoBehaviour
{
    public Collider target;
    public GUIText aide;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.aide.text = "Approchez vous pour prendre ou poser la croix de bucheron.";
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.aide.text = string.Empty;
    }
}
