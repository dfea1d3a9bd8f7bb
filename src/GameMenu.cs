/*
 * Toggles a centered pause panel with the Escape key and draws its buttons on each GUI pass while
 * it is open. Update flips GUIEnabled and OnGUI reads it. The sound button mutes or unmutes the
 * AudioSource on the object named Musique. The disconnect button leaves the network session and
 * destroys the local player clone, which it finds by name.
 */
using System;
using UnityEngine;

[Serializable]
public class GameMenu : MonoBehaviour
{
    public bool soundOn;

    public GameObject music;

    public bool GUIEnabled;

    public GUIStyle style_aide;

    public bool boole;

    public GameMenu()
    {
        // Sound starts on, so the panel first offers the button that mutes.
        soundOn = true;
    }

    public virtual void Update()
    {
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
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 150, 200, 40), "Aide"))
            {
            }
            // Both sound buttons sit at the same spot and only one is drawn per pass, chosen by
            // soundOn; clicking it flips the state and the AudioSource together.
            if (soundOn)
                if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 70, 200, 40), "SON"))
                {
                    soundOn = false;
                    music = GameObject.Find("Musique");
                    ((AudioSource) music.GetComponent(typeof(AudioSource))).enabled = false;
                }
            if (!soundOn)
                if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 70, 200, 40), "SON COUPE"))
                {
                    soundOn = true;
                    music = GameObject.Find("Musique");
                    ((AudioSource) music.GetComponent(typeof(AudioSource))).enabled = true;
                }
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 10, 200, 40), "Règle du jeu"))
            {
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 90, 200, 40), "Se déconnecter"))
            {
                Network.Disconnect();
                GameObject go = GameObject.Find("player1_jeu(Clone)");
                UnityEngine.Object.Destroy(go);
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 170, 200, 40), "Changer de mode"))
            {
            }
        }
    }
}
