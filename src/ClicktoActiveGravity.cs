using System;
using UnityEngine;

/// <summary>
/// On click, every object tagged "cube_bleu" gets gravity at once, and the global Physics.gravity
/// is set. Each tagged object needs a rigidbody, or the loop throws.
/// </summary>
[Serializable]
public class ClicktoActiveGravity : MonoBehaviour
{
    public GameObject zero;
    public virtual void Start()
    {
    }
    
    public virtual void OnMouseDown()
    {
        int num;
        int num2;
        int num3;
        int num4 = 0;
        GameObject[] array = GameObject.FindGameObjectsWithTag("cube_bleu");
        for (num4 = 0; num4 < array.Length; num4++)
        {
            num = UnityEngine.Random.Range(0, 10);
            num2 = UnityEngine.Random.Range(0, 10);
            num3 = UnityEngine.Random.Range(0, 10);
            Physics.gravity = new Vector3(-0.1f, -5, 0.3f);
            array[num4].rigidbody.useGravity = true;
        }
    }
}
