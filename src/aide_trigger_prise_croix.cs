/*
 * Each time the player enters the trigger, it swaps which of two cross objects is visible, tells
 * the main camera through Trouve_croix, and plays the pickup clip.
 */
using System;
using UnityEngine;

[Serializable]
public class aide_trigger_prise_croix : MonoBehaviour
{
    public Collider target;
    public GUIText aide;
    public GameObject ancienne_croix;
    public GameObject nouvelle_croix;
    public GameObject cam_principale;
    public AudioClip prise_croix;
    public bool croix_Enabled;
    public bool boole;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            // boole is always the inverse of croix_Enabled. The first entry gives croix_Enabled
            // true and boole false, so the old cross shows. The second entry shows the new one.
            this.croix_Enabled = !this.croix_Enabled;
            if (this.croix_Enabled)
                this.boole = false;
            if (!this.croix_Enabled)
                this.boole = true;
            this.ancienne_croix.SetActive(!this.boole);
            this.nouvelle_croix.SetActive(this.boole);
            this.cam_principale.SendMessage("Trouve_croix", this.boole);
            this.audio.PlayOneShot(this.prise_croix, 1);
        }
    }
    
    public virtual void OnTriggerExit(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
        }
    }
}
