/*
 * Extends the team picker with networked bookkeeping. Four team names sit in equipesDisponibles.
 * OnGUI draws a button for each index below indice_couleur[1] and for each index from
 * indice_couleur[1]+1 up to ColorCount, leaving a gap at that index. Clicking a team records it,
 * tells the chat object, and sends Rafraichir_equipe to all peers; that RPC in turn sends
 * longueur_equipe1 to all peers with the same index. longueur_equipe1 advances RoundCount and
 * writes the index into one slot of indice_couleur. The spawn button maps a nickname to a prefab
 * and spawn point.
 */
using System;
using UnityEngine;

[Serializable]
public class score_pp : MonoBehaviour
{
    public Transform joueur1;

    public Transform joueur2;

    public Transform joueur3;

    public Transform joueur4;

    public GameObject score;

    public UnityScript.Lang.Array equipesDisponibles;

    public int[] indice_couleur;

    public int ColorCount;

    public string equipe;

    public bool estMort;

    public int RoundCount;

    public string pseudo_player1;

    public bool attend_sound;

    public GameObject spawn1;

    public GameObject spawn2;

    public GameObject spawn3;

    public GameObject spawn4;

    public GameObject chat;

    public GameObject connexion;

    public GameObject GameObject_videos;

    public score_pp()
    {
        equipesDisponibles = new UnityScript.Lang.Array(new object[]{"bleu", "rouge", "rose", "vert"});
        // Slot 0 is never written; slots 1 to 4 are the ones longueur_equipe1 cycles through.
        indice_couleur = new int[5];
        ColorCount = equipesDisponibles.length;
        estMort = true;
        RoundCount = 1;
    }

    public virtual void nom_joueur(string nom)
    {
        pseudo_player1 = nom;
        print(pseudo_player1);
    }

    [RPC]
    public virtual void longueur_equipe1(int nn)
    {
        // RoundCount cycles 1, 2, 3, 4: from 1 it gives 1%4+1=2, and from 4 it gives 4%4+1=1.
        RoundCount = RoundCount % 4 + 1;
        // All four slots are cleared, so only the slot for the current round holds nn. The buttons
        // read slot 1, which is non-zero only in a round where RoundCount is 1.
        indice_couleur[1] = 0;
        indice_couleur[2] = 0;
        indice_couleur[3] = 0;
        indice_couleur[4] = 0;
        indice_couleur[RoundCount] = nn;
        print("indice couleur = " + indice_couleur[RoundCount]);
    }

    public virtual void OnGUI()
    {
        if (Network.peerType == NetworkPeerType.Server || Network.peerType == NetworkPeerType.Client)
        {
            print("indice couleur0 = " + indice_couleur[0]);
            GUI.Box(new Rect(Screen.width / 2 - 165, Screen.height / 2 - 50, 400, 75), "Choisissez votre équipe");
            // Example: with indice_couleur[1]=2 and ColorCount=4, the first loop draws indices 0
            // and 1 and the second draws 3, skipping 2; with slot 1 at 0, only indices 1 to 3 are
            // drawn.
            for (int i = 0; i < indice_couleur[1]; ++i)
                if (GUI.Button(new Rect(Screen.width / 2 - 150 + 100 * i, Screen.height / 2 - 15, 75, 30), (string) equipesDisponibles[i]))
                {
                    equipe = (string) equipesDisponibles[i];
                    chat.SendMessage("Equipe_couleur", equipe);
                    ColorCount = equipesDisponibles.length;
                    networkView.RPC("Rafraichir_equipe", RPCMode.All, i);
                    chat.SendMessage("longueur_equipe", ColorCount);
                }
            for (int j = indice_couleur[1] + 1; j < ColorCount; ++j)
                if (GUI.Button(new Rect(Screen.width / 2 - 150 + 100 * j, Screen.height / 2 - 15, 75, 30), (string) equipesDisponibles[j]))
                {
                    equipe = (string) equipesDisponibles[j];
                    chat.SendMessage("Equipe_couleur", equipe);
                    ColorCount = equipesDisponibles.length;
                    networkView.RPC("Rafraichir_equipe", RPCMode.All, j);
                    chat.SendMessage("longueur_equipe", ColorCount);
                }
        }
        if (equipe != string.Empty && estMort)
            if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 15, 100, 30), "Apparaître"))
            {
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

    [RPC]
    public virtual void Rafraichir_equipe(int n)
    {
        ColorCount = equipesDisponibles.length;
        networkView.RPC("longueur_equipe1", RPCMode.All, n);
    }
}
