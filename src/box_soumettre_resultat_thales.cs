/*
 * Shows an Escape-toggled menu panel with objective, result and essay buttons. It also has a
 * disconnect button that leaves the network session and deactivates the object named Main Camera.
 */
using System;
using UnityEngine;

[Serializable]
public class box_soumettre_resultat_thales : MonoBehaviour
{
    public bool GUIEnabled;

    public GUIStyle style_aide;

    public bool boole;

    public GUIStyle transparent1;

    public string texteChat;

    public virtual void Update()
    {
        // Update flips the flag and OnGUI reads it, so the panel appears on the next GUI pass.
        if (Input.GetKeyDown(KeyCode.Escape))
            GUIEnabled = !GUIEnabled;
    }

    public virtual void OnGUI()
    {
        if (GUIEnabled)
        {
            GUI.Box(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 200, 700, 450), string.Empty, style_aide);
            GUI.skin.button.fontSize = 14;
            GUI.contentColor = Color.white;
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 10, 200, 40), "Objectif"))
            {
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 90, 200, 40), "Se déconnecter"))
            {
                Network.Disconnect();
                GameObject go = GameObject.Find("Main Camera");
                go.SetActive(false);
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 170, 200, 40), "Votre résultat"))
            {
            }
            // The essay button flips boole, which shows or hides a text field in the bottom-left
            // corner bound to texteChat; it is drawn only while the panel is open.
            if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 + 170, 200, 40), "Votre rédaction"))
                boole = !boole;
            if (boole)
                texteChat = GUI.TextField(new Rect(0, Screen.height - 100, 175, 100), texteChat);
        }
    }
}
