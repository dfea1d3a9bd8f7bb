/*
 * Drops a row of cubes one at a time on a timer. A coroutine started in Awake waits ten seconds,
 * turns on gravity for the next entry of ligneCubes_bleu, and repeats for up to 41 cubes.
 * ActivateBlueCubes instead drops every object tagged cube_bleu at once. Both write the static
 * Physics.gravity, which pulls every rigidbody in the scene slightly off vertical.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ActiveGravityCube : MonoBehaviour
{
    public int allowedTime;
    int currentTime;
    public GameObject[] ligneCubes_bleu;
    public int nbr_chrono;
    public ActiveGravityCube()
    {
        this.allowedTime = 10;
        this.currentTime = this.allowedTime;
        this.ligneCubes_bleu = new GameObject[41];
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void ActivateBlueCubes()
    {
        GameObject[] cubes = GameObject.FindGameObjectsWithTag("cube_bleu");
        for (int i = 0; i < cubes.Length; i++)
        {
            // Physics.gravity is global, and it is set to the same value on each pass. If no
            // tagged object exists, gravity is left unchanged.
            Physics.gravity = new Vector3(-0.1f, -5, 0.3f);
            cubes[i].rigidbody.useGravity = true;
        }
    }
    
    public virtual void Awake()
    {
        this.StartCoroutine(this.TimerTick());
    }
    
    public virtual System.Collections.IEnumerator TimerTick()
    {
        // nbr_chrono is incremented before the wait, so it runs from 1 to 41 and index nbr_chrono
        // - 1 covers 0 to 40 of the array.
        while (this.nbr_chrono < 41)
        {
            this.nbr_chrono++;
            while (this.currentTime > 0)
            {
                yield return new WaitForSeconds(1);
                this.currentTime--;
            }
            Physics.gravity = new Vector3(-0.1f, -5, 0.3f);
            this.ligneCubes_bleu[this.nbr_chrono - 1].rigidbody.useGravity = true;
            this.currentTime = 10;
        }
    }
}
