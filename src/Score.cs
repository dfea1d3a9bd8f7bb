/*
 * Drives team choice and spawning for a networked player. While this peer is a server or client
 * and no team is set, OnGUI shows four team buttons. Picking one stores it and forwards it to the
 * chat object through SendMessage. Once a team is chosen and estMort is true, a spawn button
 * network-instantiates the character prefab tied to the nickname passed in through nom_joueur, at
 * that character's spawn point.
 */
using System;

using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    public Transform joueur1;

    public Transform joueur2;

    public Transform joueur3;

    public Transform joueur4;

    public string equipe;

    public bool estMort;

    public string pseudo_player1;

    public bool attend_sound;

    public GameObject spawn1;

    public GameObject spawn2;

    public GameObject spawn3;

    public GameObject spawn4;

    public GameObject chat;

    public GameObject GameObject_videos;

    public Score()
    {
        // Starting as dead makes the spawn button available as soon as a team is chosen.
        estMort = true;
    }

    public virtual void nom_joueur(string nom)
    {
        // nom_joueur takes no part in the GUI itself; it only sets the nickname the spawn button
        // later matches on.
        pseudo_player1 = nom;
        print(pseudo_player1);
    }

    public virtual void OnGUI()
    {
        if (Network.peerType == NetworkPeerType.Server || Network.peerType == NetworkPeerType.Client)
        {
            if (equipe == string.Empty)
            {
                GUI.Box(new Rect(Screen.width / 2 - 165, Screen.height / 2 - 50, 400, 75), "Choisissez votre équipe");
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 15, 75, 30), "VERT"))
                {
                    equipe = "vert";
                    chat.SendMessage("Equipe", equipe);
                }
                if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 15, 75, 30), "BLEU"))
                {
                    equipe = "bleu";
                    chat.SendMessage("Equipe", equipe);
                }
                if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 15, 75, 30), "ROSE"))
                {
                    equipe = "rose";
                    chat.SendMessage("Equipe", equipe);
                }
                if (GUI.Button(new Rect(Screen.width / 2 + 150, Screen.height / 2 - 15, 75, 30), "ROUGE"))
                {
                    equipe = "rouge";
                    chat.SendMessage("Equipe", equipe);
                }
            }
        }
        // This check sits outside the network test, so once equipe is set the spawn button can
        // show without a connection.
        if (equipe != string.Empty && estMort)
            if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 15, 100, 30), "Apparaître"))
            {
                // Each nickname maps to one prefab and spawn point; a nickname matching none of
                // the four leaves estMort true, so the button stays and clicks do nothing.
                if (pseudo_player1 == "Alex")
                {
                    Network.Instantiate(joueur1, spawn1.transform.position, spawn1.transform.rotation, 0);
                    estMort = false;
                }
                if (pseudo_player1 == "fille")
                {
                    Network.Instantiate(joueur2, spawn2.transform.position, spawn2.transform.rotation, 0);
                    estMort = false;
                }
                if (pseudo_player1 == "black")
                {
                    Network.Instantiate(joueur3, spawn3.transform.position, spawn3.transform.rotation, 0);
                    estMort = false;
                }
                if (pseudo_player1 == "rousse")
                {
                    Network.Instantiate(joueur4, spawn4.transform.position, spawn4.transform.rotation, 0);
                    estMort = false;
                }
            }
    }
}
