/*
 * Releases the cubes of ligneCubes_rouge one by one from a coroutine begun in Awake. There is a
 * sixty-second wait before the first, then val_chrono seconds between cubes, for up to 41. Each
 * released cube gains gravity and a small turn about Z.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ActiveGravityCube_rouge : MonoBehaviour
{
    public int allowedTime;
    int currentTime;
    public GameObject[] ligneCubes_rouge;
    public int nbr_chrono;
    int val_chrono;
    public bool alea;
    public ActiveGravityCube_rouge()
    {
        this.allowedTime = 60;
        this.currentTime = this.allowedTime;
        this.ligneCubes_rouge = new GameObject[41];
        this.val_chrono = 60;
    }
    
    public virtual void Start()
    {
    }

    /// <summary>
    /// This takes effect after the wait in progress. For example, setting 20 during the first
    /// minute gives drops at 60 s, 80 s and 100 s. Zero or negative makes every later cube drop in
    /// the same frame.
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
            this.ligneCubes_rouge[this.nbr_chrono - 1].rigidbody.useGravity = true;
            // The turn is about Z, unlike the X turn of the other colours.
            this.ligneCubes_rouge[this.nbr_chrono - 1].transform.Rotate(0, 0, 50 * Time.deltaTime);
            this.currentTime = this.val_chrono;
        }
    }
}
