/*
 * Drops the cubes of ligneCubes_bleu one at a time from a coroutine started in Awake. The first
 * falls after sixty seconds and each later one after val_chrono seconds, up to 41 cubes.
 * accelerateur_chrono changes that gap while the coroutine runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ActiveGravityCube_bleu : MonoBehaviour
{
    public int allowedTime;
    int currentTime;
    public GameObject[] ligneCubes_bleu;
    public int nbr_chrono;
    int val_chrono;
    public bool alea;
    public ActiveGravityCube_bleu()
    {
        this.allowedTime = 60;
        this.currentTime = this.allowedTime;
        this.ligneCubes_bleu = new GameObject[41];
        this.val_chrono = 60;
    }
    
    public virtual void Start()
    {
    }
    
    /// <summary>
    /// The new gap applies only once the current wait ends. If it is set to 5 during the first
    /// wait, cube one falls at 60 s and cube two at 65 s. Zero or less drops all the remaining
    /// cubes in the same frame.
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
            this.nbr_chrono++;
            while (this.currentTime > 0)
            {
                yield return new WaitForSeconds(1);
                this.currentTime--;
            }
            this.ligneCubes_bleu[this.nbr_chrono - 1].rigidbody.useGravity = true;
            // This is a single turn of 50 × deltaTime degrees about X, under one degree at 60
            // frames a second.
            this.ligneCubes_bleu[this.nbr_chrono - 1].transform.Rotate(50 * Time.deltaTime, 0, 0);
            this.currentTime = this.val_chrono;
        }
    }
}
