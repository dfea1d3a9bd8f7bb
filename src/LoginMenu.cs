/*
 * Runs the login and sign-up screen. OnGUI draws a login form until compte_existe is set, plus a
 * link that opens a second, lower form for creating an account. Each submit button starts its
 * coroutine only when the name and password fields are non-empty. Login and Creation send the
 * password as a form field and the other values in the query string. Both show the server's reply
 * in a GUIText for two seconds. Login marks the account as present only when that reply matches
 * one fixed status text.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LoginMenu : MonoBehaviour
{
    public GUIStyle transparent;

    /// <summary>
    /// Empty strings are the unfilled state that the submit checks test against.
    /// </summary>
    public string pseudo = "";
    public string mdp = "";
    public string etablissement = "";
    public string classe = "";

    public string nouvopseudo = "";
    public string nouvomdp = "";

    /// <summary>
    /// pas_de_compte only ever goes from false to true here, so once opened the sign-up form stays
    /// on screen, even after login.
    /// </summary>
    public bool pas_de_compte;
    public bool compte_existe;

    public GameObject compte_dont_exist;
    public GameObject pseudo_deja_existant;

    public virtual void OnGUI()
    {
        if (compte_existe == false)
        {
            GUI.skin.label.fontSize = 13;
            GUI.skin.button.fontSize = 13;
            GUI.contentColor = Color.white;

            GUI.Box(new Rect(Screen.width/2 - 330, Screen.height/2 - 330, 220, 170), "Espace personnel");

            GUI.contentColor = Color.green;
            GUI.Label(new Rect(Screen.width/2 - 325, Screen.height/2 - 290, 100, 20), "Pseudo :");
            pseudo = GUI.TextField(new Rect(Screen.width/2 - 268, Screen.height/2 - 290, 150, 20), pseudo);

            GUI.Label(new Rect(Screen.width/2 - 325, Screen.height/2 - 260, 100, 20), "Mot de passe :");
            // "*"[0] is the char used to mask the typed password.
            mdp = GUI.PasswordField(new Rect(Screen.width/2 - 230, Screen.height/2 - 260, 112, 20), mdp, "*"[0]);

            GUI.contentColor = Color.white;
            // The button is evaluated first, so a click is consumed even when a field is empty;
            // nothing else happens then.
            if (GUI.Button(new Rect(Screen.width / 2 - 282, Screen.height / 2 - 220, 130, 20), "Se connecter") && pseudo != "" && mdp != "")
                StartCoroutine_Auto(Login());
            if (GUI.Button(new Rect(Screen.width / 2 - 325, Screen.height / 2 - 186, 130, 20), "Vous n'avez pas de compte ?", transparent))
                pas_de_compte = true;
        }

        if (compte_existe)
            GUI.Box(new Rect(Screen.width/2 + 100, Screen.height/2 - 330, 220, 170), "Test pour boolean");

        if (pas_de_compte)
        {
            GUI.skin.label.fontSize = 13;
            GUI.skin.button.fontSize = 13;
            GUI.contentColor = Color.white;

            // The sign-up box reuses the login coordinates shifted down by 170 pixels, the height
            // of the login box, so it sits just below it.
            GUI.Box(new Rect(Screen.width/2 - 330, Screen.height/2 - 330 + 170, 220, 230), "Creation d'un compte");

            GUI.contentColor = Color.green;
            GUI.Label(new Rect(Screen.width/2 - 325, Screen.height/2 - 290 + 170, 100, 20), "Pseudo :");
            nouvopseudo = GUI.TextField(new Rect(Screen.width/2 - 268, Screen.height/2 - 290 + 170, 150, 20), nouvopseudo);

            GUI.Label(new Rect(Screen.width/2 - 325, Screen.height/2 - 260 + 170, 100, 20), "Mot de passe :");
            nouvomdp = GUI.PasswordField(new Rect(Screen.width/2 - 230, Screen.height/2 - 260 + 170, 112, 20), nouvomdp, "*"[0]);

            GUI.Label(new Rect(Screen.width/2 - 325, Screen.height/2 - 230 + 170, 100, 20), "Etablissement :");
            etablissement = GUI.TextField(new Rect(Screen.width/2 - 230, Screen.height/2 - 230 + 170, 112, 20), etablissement);

            GUI.Label(new Rect(Screen.width/2 - 325, Screen.height/2 - 200 + 170, 100, 20), "Classe :");
            classe = GUI.TextField(new Rect(Screen.width/2 - 268, Screen.height/2 - 200 + 170, 112, 20), classe);

            GUI.contentColor = Color.white;
            if (GUI.Button(new Rect(Screen.width / 2 - 282, Screen.height / 2 - 150 + 170, 130, 20), "S'inscrire") && nouvopseudo != "" && nouvomdp != "")
                StartCoroutine_Auto(Creation());
        }
    }

    public virtual IEnumerator Login()
    {
        // Clearing the message first removes any reply left from an earlier attempt.
        compte_dont_exist.guiText.text = "";
        WWWForm formulaire = new WWWForm();
        formulaire.AddField("mdp", mdp);
        WWW connexe = new WWW("http://game-server.example/connexion.php?pseudo=" + WWW.EscapeURL(pseudo), formulaire);
        // Yielding the WWW suspends the coroutine until the request completes or fails.
        yield return connexe;

        if (!String.IsNullOrEmpty(connexe.error)) {
            print("There was an error getting the high score: " + connexe.error);
        }
        else
        {

        compte_dont_exist.guiText.text = connexe.text;
        yield return new WaitForSeconds(2);

        // The account counts as existing only when the reply is exactly this string; any other
        // reply leaves the login form up.
        if (compte_dont_exist.guiText.text == "Connexion en cours...")
            compte_existe = true;

        compte_dont_exist.guiText.text = "";
        }

        print(connexe.text);

    }

    public virtual IEnumerator Creation()
    {
        WWWForm formulaire1 = new WWWForm();
        formulaire1.AddField("mdp", nouvomdp);
        WWW connexe1 = new WWW("http://game-server.example/creation.php?pseudo=" + WWW.EscapeURL(nouvopseudo) + "&etablissement=" + WWW.EscapeURL(etablissement) + "&classe=" + WWW.EscapeURL(classe), formulaire1);
        yield return connexe1;

        if (!String.IsNullOrEmpty(connexe1.error)) {
            print("There was an error getting the high score: " + connexe1.error);
        }
        else
        {

        // The server's reply is shown for two seconds, then cleared.
        pseudo_deja_existant.guiText.text = connexe1.text;
        yield return new WaitForSeconds(2);

        pseudo_deja_existant.guiText.text = "";
        }

        print(connexe1.text);
    }
}
