/*
 * Slides porte along its local Z by 100 × deltaTime on the player's entry and back on exit,
 * playing the door clip each time. The move is a single step, about 1.7 units at 60 frames a
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger3 : MonoBehaviour
{
    public Collider target;
    public AudioClip ouverture_porte;
    public GameObject porte;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            this.porte.transform.Translate(0, 0, -100 * Time.deltaTime);
            this.audio.PlayOneShot(this.ouverture_porte, 1);
        }
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            this.porte.transform.Translate(0, 0, 100 * Time.deltaTime);
            this.audio.PlayOneShot(this.ouverture_porte, 1);
        }
    }
}
