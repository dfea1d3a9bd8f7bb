/*
 * When this object's collider is clicked, gravity turns on for every object tagged cube_bleu and
 * the scene-wide gravity is set to a slightly tilted pull.
 */
using System;
using UnityEngine;

[Serializable]
public class ClicktoActiveGravity : MonoBehaviour
{
    public GameObject zero;
    public virtual void Start()
    {
    }
    
    public virtual void OnMouseDown()
    {
        GameObject[] cubes = GameObject.FindGameObjectsWithTag("cube_bleu");
        for (int i = 0; i < cubes.Length; i++)
        {
            Physics.gravity = new Vector3(-0.1f, -5, 0.3f);
            cubes[i].rigidbody.useGravity = true;
        }
    }
}
