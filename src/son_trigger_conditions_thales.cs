/*
 * Plays the ouverture_porte clip once each time an object tagged Player enters. PlayOneShot lets a
 * new entry overlap a clip that is still playing.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger_conditions_thales : MonoBehaviour
{
    public Collider target;
    public AudioClip ouverture_porte;
    public GameObject porte;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
            this.audio.PlayOneShot(this.ouverture_porte, 1);
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
        }
    }
}
