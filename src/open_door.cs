/*
 * Rotates a door's local Y toward DoorOpenAngle or DoorCloseAngle each frame, keeping its current
 * X and Z. Pressing F while the player is inside the trigger flips between the two.
 */
using System;
using UnityEngine;

[Serializable]
public class open_door : MonoBehaviour
{
    public float smooth;
    public float DoorOpenAngle;
    /// <summary>
    /// This is not set in the constructor, so it stays 0 unless assigned in the inspector.
    /// </summary>
    public float DoorCloseAngle;
    public bool open;
    public bool enter;
    public open_door()
    {
        this.smooth = 2f;
        this.DoorOpenAngle = 80f;
    }
    
    public virtual void Update()
    {
        if (this.open)
        {
            Quaternion target = Quaternion.Euler(this.transform.localEulerAngles.x, this.DoorOpenAngle, this.transform.localEulerAngles.z);
            // Slerp with t = deltaTime × smooth covers about 3 percent of the remaining angle per
            // frame at 60 frames a second, easing into the target.
            this.transform.localRotation = Quaternion.Slerp(this.transform.localRotation, target, Time.deltaTime * this.smooth);
        }
        if (!this.open)
        {
            Quaternion qt = Quaternion.Euler(this.transform.localEulerAngles.x, this.DoorCloseAngle, this.transform.localEulerAngles.z);
            this.transform.localRotation = Quaternion.Slerp(this.transform.localRotation, qt, Time.deltaTime * this.smooth);
        }
        if (this.enter && Input.GetKeyDown(KeyCode.F))
        {
            this.open = !this.open;
        }
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("Trigger Enter");
            this.enter = true;
        }
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("Trigger Exit");
            this.enter = false;
        }
    }
}
