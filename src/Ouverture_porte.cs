/*
 * Swings a door about its Y axis when the player presses F while inside its trigger. A hint label
 * shows while the player is inside. Start records the closed angles and the open target, and
 * Update eases toward whichever one ouvrir selects each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Ouverture_porte : MonoBehaviour
{
    public float lissageAngle;
    public float angleOuverturePorte;
    bool ouvrir;
    bool entrer;
    Vector3 defaultRot;
    Vector3 ouvrirRot;
    public Ouverture_porte()
    {
        this.lissageAngle = 2f;
        this.angleOuverturePorte = -89f;
    }
    
    public virtual void Start()
    {
        this.defaultRot = this.transform.eulerAngles;
        // Only Y changes. With a closed Y of 0, the open target is -89 degrees.
        this.ouvrirRot = new Vector3(this.defaultRot.x, this.defaultRot.y + this.angleOuverturePorte, this.defaultRot.z);
    }
    
    public virtual void Update()
    {
        if (this.ouvrir)
        {
            // Each frame covers a fraction deltaTime × lissageAngle of the remaining gap, about
            // 0.033 at 60 frames a second, so the motion slows as it nears the target.
            this.transform.eulerAngles = Vector3.Slerp(this.transform.eulerAngles, this.ouvrirRot, Time.deltaTime * this.lissageAngle);
        }
        else
        {
            this.transform.eulerAngles = Vector3.Slerp(this.transform.eulerAngles, this.defaultRot, Time.deltaTime * this.lissageAngle);
        }
        if (Input.GetKeyDown(KeyCode.F) && this.entrer)
        {
            this.ouvrir = !this.ouvrir;
        }
    }
    
    public virtual void OnGUI()
    {
        if (this.entrer)
        {
            GUI.skin.label.fontSize = 17;
            GUI.contentColor = Color.white;
            GUI.Label(new Rect(Screen.width / 2 - 75, Screen.height / 2, 350, 50), "Appuyez sur 'F' pour ouvrir ou fermer la porte");
        }
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
            this.entrer = true;
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
            this.entrer = false;
    }
}
