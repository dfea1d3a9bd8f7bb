/*
 * Moves porte back along its local Z when the player enters and forward when they leave, with the
 * door clip each time.
 */
using System;
using UnityEngine;

[Serializable]
public class son_trigger_sliders : MonoBehaviour
{
    public Collider target;
    public AudioClip ouverture_porte;
    public GameObject porte;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            // The step happens once, in the entry frame, so its length follows that frame's
            // deltaTime.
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
