/*
 * Detects when this object drops below height zero and shows a death banner. After two seconds it
 * moves the object back to spawn2 and sends totcases and totdes to the object named 1Chat. Update
 * sets sol, OnGUI starts the respawn coroutine, and reapparition stops repeated GUI passes from
 * starting it twice.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tomber : MonoBehaviour
{
    public bool sol;

    public bool sol_stop;

    public GameObject chat;

    public GUIStyle mystyle1;

    public Transform joueur1;

    public Transform spawn2;

    public float totcases;

    public float totdes;

    bool reapparition;

    public virtual void OnGUI()
    {
        if (sol && !sol_stop)
        {
            GUI.Box(new Rect(0, 50, Screen.width, 250), string.Empty);
            GUI.Button(new Rect(Screen.width / 2 - 90, 80, 180, 30), "VOUS ETES MORT", mystyle1);
            if (!reapparition)
                StartCoroutine_Auto(RespawnAfterDelay());
        }
    }

    public virtual IEnumerator RespawnAfterDelay()
    {
        reapparition = true;
        yield return new WaitForSeconds(2);
        transform.position = spawn2.position;
        chat = GameObject.Find("1Chat");
        chat.SendMessage("Equipe_case", totcases);
        chat.SendMessage("Equipe_score", totdes);
        sol = false;
        // sol_stop is never reset, so the banner never shows again for this object even if it
        // falls later.
        sol_stop = true;
        reapparition = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(transform.position.y >= 0))
            sol = true;
    }
}
