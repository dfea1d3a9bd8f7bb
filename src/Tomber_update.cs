/*
 * Tells the object named 1Score, once, that this object fell below height zero; sol latches after
 * the first message so later frames send nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Tomber_update : MonoBehaviour
{
    public bool sol;

    public GameObject score;

    public float totcases;

    public float totdes;

    public virtual void Update()
    {
        if (!sol)
            if (!(transform.position.y >= 0) && !sol)
            {
                score = GameObject.Find("1Score");
                score.SendMessage("Update_receveur", true);
                sol = true;
            }
    }
}
