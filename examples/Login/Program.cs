// The start of the login screen. The game's code is loaded by an engine; this does the host's part
// and no more: it builds the screen, then plays frames as a player would.
// Usage: Login.exe PSEUDO MDP [ETABLISSEMENT CLASSE], with http_proxy pointing at the game server.
using System;
using System.Threading;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        var screen = new GameObject("Login");
        screen.SetActive(false);
        var menu = screen.AddComponent<LoginMenu>();
        menu.compte_dont_exist = Box("compte_dont_exist");
        menu.pseudo_deja_existant = Box("pseudo_deja_existant");
        screen.SetActive(true);
        Host.Frame();
        if (args.Length >= 4)
        {
            Host.Click("Vous n'avez pas de compte ?");
            Host.Frame();
            for (int i = 0; i < 4; i++) Host.Type(2 + i, args[i]);
            Host.Click("S'inscrire");
            Play(menu.pseudo_deja_existant);
        }
        Host.Type(0, args[0]);
        Host.Type(1, args[1]);
        Host.Click("Se connecter");
        Play(menu.compte_dont_exist);
        Console.WriteLine(menu.compte_existe ? "Connecté." : "Pas connecté.");
    }

    static GameObject Box(string name)
    {
        var box = new GameObject(name);
        box.AddComponent<GUIText>();
        return box;
    }

    // Plays frames, printing each reply that the box shows, until it has shown one and cleared it.
    static void Play(GameObject box)
    {
        string shown = "";
        for (int i = 0; i < 1000 && !(shown != "" && box.guiText.text == ""); i++)
        {
            shown = box.guiText.text;
            Host.Frame(0.05f);
            if (box.guiText.text != shown && box.guiText.text != "") Console.WriteLine("> " + box.guiText.text);
            Thread.Sleep(5);
        }
    }
}
