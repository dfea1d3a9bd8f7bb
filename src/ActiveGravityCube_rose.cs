/*
 * Releases the cubes of ligneCubes_rose in order from a coroutine started in Awake. It waits sixty
 * seconds before the first and val_chrono seconds before each later one, up to 41. Each cube gets
 * gravity and a slight tilt about X.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ActiveGravityCube_rose : MonoBehaviour
{
    public int allowedTime;
    int currentTime;
    public GameObject[] ligneCubes_rose;
    public int nbr_chrono;
    int val_chrono;
    public bool alea;
    public ActiveGravityCube_rose()
    {
        this.allowedTime = 60;
        this.currentTime = this.allowedTime;
        this.ligneCubes_rose = new GameObject[41];
        this.val_chrono = 60;
    }
    
    public virtual void Start()
    {
    }
    
    /// <summary>
    /// The value is read only when a wait finishes, so a change made mid-wait affects the cube
    /// after the next one. A value of 0 skips every remaining wait and releases all later cubes in
    /// one frame.
    /// </summary>
    public virtual void accelerateur_chrono(int point)
    {
        this.val_chrono = point;
    }
    
    public virtual void random_cube(bool point1)
    {
        this.alea = point1;
    }
    
    public virtual void Awake()
    {
        this.StartCoroutine(this.TimerTick1());
    }
    
    public virtual System.Collections.IEnumerator TimerTick1()
    {
        while (this.nbr_chrono < 41)
        {
            // The counter is raised first, which makes index nbr_chrono - 1 run from 0 to 40.
            this.nbr_chrono++;
            while (this.currentTime > 0)
            {
                yield return new WaitForSeconds(1);
                this.currentTime--;
            }
            this.ligneCubes_rose[this.nbr_chrono - 1].rigidbody.useGravity = true;
            this.ligneCubes_rose[this.nbr_chrono - 1].transform.Rotate(50 * Time.deltaTime, 0, 0);
            this.currentTime = this.val_chrono;
        }
    }
}
