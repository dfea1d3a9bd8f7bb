/*
 * Makes the cubes of ligneCubes_vert fall one after another from a coroutine started in Awake. The
 * first falls after sixty seconds, each next one after val_chrono seconds, up to 41. Each cube
 * gets gravity and a brief tilt about X.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ActiveGravityCube_vert : MonoBehaviour
{
    public int allowedTime;
    int currentTime;
    public GameObject[] ligneCubes_vert;
    public int nbr_chrono;
    int val_chrono;
    public bool alea;
    public ActiveGravityCube_vert()
    {
        this.allowedTime = 60;
        this.currentTime = this.allowedTime;
        this.ligneCubes_vert = new GameObject[41];
        this.val_chrono = 60;
    }
    
    public virtual void Start()
    {
    }
    
    /// <summary>
    /// This sets the wait used after each drop. The running countdown is not touched, so the new
    /// value shows from the second gap onward. A value of 0 or below drops all the remaining cubes
    /// without any pause.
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
            // The counter is raised before waiting, so the array index runs from 0 to 40.
            this.nbr_chrono++;
            while (this.currentTime > 0)
            {
                yield return new WaitForSeconds(1);
                this.currentTime--;
            }
            this.ligneCubes_vert[this.nbr_chrono - 1].rigidbody.useGravity = true;
            this.ligneCubes_vert[this.nbr_chrono - 1].transform.Rotate(50 * Time.deltaTime, 0, 0);
            this.currentTime = this.val_chrono;
        }
    }
}
