/*
 * Holds the multiplayer session state for team and character choice, and spawns networked player
 * avatars and team boards. Greet1 to Greet4 use equipe_num (1 bleu, 2 rouge, 3 rose, 4 vert) to
 * pick a board and a spawn point, then destroy the scene object named Terrain. Greet5 to Greet8
 * spawn at fixed points, hide a question panel and remove an anchor. Jack_libere removes an anchor
 * and Jack, respawns joueur0, and sends messages to the team's cube and the chrono text. Methods
 * marked RPC store the leader name, the chosen player, the client count and the team availability
 * flags they receive.
 */
using UnityEngine;

[System.Serializable]
public class score_pp1 : MonoBehaviour {

public GUIStyle style_level;
public GUIStyle mystyle4;
public GUIStyle mystyle1;
public GUIStyle mystyle2;
public GUIStyle style_scroll_1;
public GUIStyle style_scroll_2;
public GUIStyle transparent;
public GUIStyle style_radar;
public GUIStyle style_big_picture;
public AudioClip sound_choice_color;
public AudioClip sound_choice_player;
public AudioClip sound_indispo;
public Transform joueur0;
public Transform joueur1;
public Transform joueur2;
public Transform joueur3;
public Transform joueur4;
public Transform Cube_Plato_bleu;
public Transform Cube_Plato_rouge;
public Transform Cube_Plato_rose;
public Transform Cube_Plato_vert;
public Transform ScorePoints;
public Texture2D texture1;
public Texture2D texture2;
public Texture2D texture3;
public Texture2D texture4;
public Texture2D texture5;
public Texture2D texture6;
public Texture2D texture7;
public Texture2D texture8;
public Texture2D texture9;
public Texture2D texture10;
public Texture2D texture11;
public Texture2D texture12;
public Texture2D texture13;
public Texture2D texture14;
public Texture2D texture15;
public Texture2D texture16;
public Texture2D texture17;
public Texture2D texture18;
public Texture2D texture19;
public Texture2D texture20;
public GameObject score;
/// <summary>
/// Four slots, one per team, each starting as null.
/// </summary>
public UnityScript.Lang.Array[] equipesRestantes = new UnityScript.Lang.Array[4];
public int teamCount;
public string equipe;
public string equipe_locale;
/// <summary>
/// The four team colour names; their count seeds teamCount in the constructor.
/// </summary>
public UnityScript.Lang.Array equipesDisponibles = new UnityScript.Lang.Array(new object[] { "bleu", "rouge", "rose", "vert" });
public bool Personnage_choisi = false;
public bool Jeu_seformer = false;
public bool Jeu_sinformer = false;
public bool Jeu_choisi = false;
/// <summary>
/// Update_receveur copies its argument into sol only while this is 1.
/// </summary>
public int Jeu_seformer_int = 0;
public int Jeu_sinformer_int = 0;
public string Mode_jeu;
public bool avatar_5 = false;
/// <summary>
/// Availability flags for the four teams, all starting true, changed only through
/// Rafraichir_equipe.
/// </summary>
public bool bleu_val = true;
public bool rouge_val = true;
public bool rose_val = true;
public bool vert_val = true;
public string pseudoJoueur_leader;
public string choix_player;
public string pseudo_player1;
public string pseudo_player2;
public string pseudo_player3;
public string pseudo_player4;
/// <summary>
/// Set by nbr_clients to the received count plus one.
/// </summary>
public int nbr_joueurs;
/// <summary>
/// Selects which AnchorN object Jack_libere destroys; values outside 1 to 4 destroy no anchor.
/// </summary>
public int num_personnage;
public int playerCounter;
/// <summary>
/// Team index in the order bleu, rouge, rose, vert; any value outside 1 to 4 makes Greet1 to Greet4
/// and the team step of Jack_libere do nothing.
/// </summary>
public int equipe_num;
public bool attend_sound = false;
/// <summary>
/// spawn0 is used by greet_jack; spawn1 to spawn4 are team spawn points for Greet1 to Greet4, and
/// spawn5 to spawn8 belong to Greet5 to Greet8 in turn.
/// </summary>
public GameObject spawn0;
public GameObject spawn1;
public GameObject spawn2;
public GameObject spawn3;
public GameObject spawn4;
public GameObject spawn5;
public GameObject spawn6;
public GameObject spawn7;
public GameObject spawn8;
public GameObject son_panneau1;
public GameObject son_panneau2;
public GameObject son_panneau3;
public GameObject boite;
public GameObject light_jeu;
public GameObject question1;
public GameObject question2;
public GameObject question1_1;
public GameObject question1_2;
public GameObject question2_1;
public GameObject question2_2;
public GameObject Rect_score;
public GameObject Rect_score1;
public GameObject app_object;
public GameObject interface_object;
public GameObject Score_point;
public GameObject chat;
public GameObject connexion;
public GameObject GameObject_videos;
public Texture2D progressBarEmpty;
public Vector2 scrollPosition = Vector2.zero;
public GameObject music;
public GameObject arbre;
public GameObject image2;
public GameObject logo;
public GameObject cam_blur1;
public GameObject cam_blur2;
public GameObject cam_blur3;
public GameObject cam_blur4;
public GameObject app;
public bool sol;
public bool sol_stop;
public int nbr_death;
public GameObject accelerat_cube;
public GameObject stop_chrono_;
public bool level_;

	public score_pp1()
	{
		// Field initializers run before this body, so equipesDisponibles already holds its four
		// names and teamCount becomes 4.
		teamCount = equipesDisponibles.length;
	}

	public void Update_receveur (bool sol_)
	{
	
	// sol_stop is cleared on every call, even when sol itself is left alone. For example, with
	// Jeu_seformer_int at 0, a call with true leaves sol unchanged.
	sol_stop=false;
	
		if (Jeu_seformer_int==1)
		{
		
		sol= sol_;
		
		}
	
	
	}

public void Jack_libere()
{

// The branches compare num_personnage to 1, 2, 3 and 4 in turn, so at most one anchor is removed.
if (num_personnage==1)
						{

							GameObject anchor1 = GameObject.Find("Anchor1");
							Destroy(anchor1);

						}

						if (num_personnage==2)
						{

							GameObject anchor2 = GameObject.Find("Anchor2");
							Destroy(anchor2);

						}

						if (num_personnage==3)
						{

							GameObject anchor3 = GameObject.Find("Anchor3");
							Destroy(anchor3);

						}


						if (num_personnage==4)
						{

							GameObject anchor4 = GameObject.Find("Anchor4");
							Destroy(anchor4);

						}			
// Jack is destroyed first, then greet_jack network-spawns joueur0 at spawn0 in its place.
GameObject Jack = GameObject.Find("Jack");
Destroy(Jack);
	greet_jack();
		
						// Team cubes are named "0" plus the colour. Each branch sends
						// accelerateur_chrono with 1 and random_cube with true to that cube, then
						// sends Stop_chrono with true to Text_chrono. If Find returns null, the
						// SendMessage call that follows throws.
						if (equipe_num==1)
						{


							accelerat_cube = GameObject.Find("0bleu");
							accelerat_cube.SendMessage("accelerateur_chrono",1);
							accelerat_cube.SendMessage("random_cube",true);

							stop_chrono_ = GameObject.Find("Text_chrono");
							stop_chrono_.SendMessage("Stop_chrono",true);

						}

						if (equipe_num==2)
						{


							accelerat_cube = GameObject.Find("0rouge");
							accelerat_cube.SendMessage("accelerateur_chrono",1);
							accelerat_cube.SendMessage("random_cube",true);

							stop_chrono_ = GameObject.Find("Text_chrono");
							stop_chrono_.SendMessage("Stop_chrono",true);

						}

						if (equipe_num==3)
						{


							accelerat_cube = GameObject.Find("0rose");
							accelerat_cube.SendMessage("accelerateur_chrono",1);
							accelerat_cube.SendMessage("random_cube",true);

							stop_chrono_ = GameObject.Find("Text_chrono");
							stop_chrono_.SendMessage("Stop_chrono",true);

						}

						if (equipe_num==4)
						{


							accelerat_cube = GameObject.Find("0vert");
							accelerat_cube.SendMessage("accelerateur_chrono",1);
							accelerat_cube.SendMessage("random_cube",true);

							stop_chrono_ = GameObject.Find("Text_chrono");
							stop_chrono_.SendMessage("Stop_chrono",true);

						}

}

/// <summary>
/// Network.Instantiate here uses group 0, the same group as every spawn in this class.
/// </summary>
public void greet_jack()
{

	Network.Instantiate(joueur0, spawn0.transform.position, spawn0.transform.rotation, 0);

}

/// <summary>
/// Stores the name locally; unlike nom_joueur_leader, this method carries no RPC attribute.
/// </summary>
public void nom_joueur1(string nom)
{

    	pseudo_player1=nom;
    	
    	
}
/// <summary>
/// Spawns the team board and joueur1 according to equipe_num: 1 gives bleu at spawn2, 2 gives rouge
/// at spawn3, 3 gives rose at spawn4, and 4 gives vert at spawn1. The first active object named
/// Terrain is then destroyed.
/// </summary>
public void Greet1()
{

						if (equipe_num==4)
						{
						// The board is placed at the stored position and rotation of its own
						// Transform reference.
						Network.Instantiate(Cube_Plato_vert, Cube_Plato_vert.transform.position, Cube_Plato_vert.transform.rotation, 0);
						Network.Instantiate(joueur1, spawn1.transform.position, spawn1.transform.rotation, 0);
						
						GameObject Terrain_couleur_0 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur_0);

						}

						if (equipe_num==1)
						{

						Network.Instantiate(Cube_Plato_bleu, Cube_Plato_bleu.transform.position, Cube_Plato_bleu.transform.rotation, 0);
						Network.Instantiate(joueur1, spawn2.transform.position, spawn2.transform.rotation, 0);
						
						GameObject Terrain_couleur1 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur1);

						}

						if (equipe_num==2)
						{

						Network.Instantiate(Cube_Plato_rouge, Cube_Plato_rouge.transform.position, Cube_Plato_rouge.transform.rotation, 0);
						Network.Instantiate(joueur1, spawn3.transform.position, spawn3.transform.rotation, 0);
						
						GameObject Terrain_couleur2 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur2);

						}

						if (equipe_num==3)
						{

						Network.Instantiate(Cube_Plato_rose, Cube_Plato_rose.transform.position, Cube_Plato_rose.transform.rotation, 0);
						Network.Instantiate(joueur1, spawn4.transform.position, spawn4.transform.rotation, 0);
						
						GameObject Terrain_couleur3 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur3);

						}

}

/// <summary>
/// Uses the same team, board and spawn mapping as Greet1, but spawns joueur2.
/// </summary>
public void Greet2()
{

						if (equipe_num==4)
						{
						Network.Instantiate(Cube_Plato_vert, Cube_Plato_vert.transform.position, Cube_Plato_vert.transform.rotation, 0);
						Network.Instantiate(joueur2, spawn1.transform.position, spawn1.transform.rotation, 0);
						GameObject Terrain_couleur_0 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur_0);

						}

						if (equipe_num==1)
						{

						Network.Instantiate(Cube_Plato_bleu, Cube_Plato_bleu.transform.position, Cube_Plato_bleu.transform.rotation, 0);
						Network.Instantiate(joueur2, spawn2.transform.position, spawn2.transform.rotation, 0);
						GameObject Terrain_couleur1 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur1);

						}

						if (equipe_num==2)
						{

						Network.Instantiate(Cube_Plato_rouge, Cube_Plato_rouge.transform.position, Cube_Plato_rouge.transform.rotation, 0);
						Network.Instantiate(joueur2, spawn3.transform.position, spawn3.transform.rotation, 0);
						GameObject Terrain_couleur2 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur2);

						}

						if (equipe_num==3)
						{

						Network.Instantiate(Cube_Plato_rose, Cube_Plato_rose.transform.position, Cube_Plato_rose.transform.rotation, 0);
						Network.Instantiate(joueur2, spawn4.transform.position, spawn4.transform.rotation, 0);
						GameObject Terrain_couleur3 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur3);

						}

}
/// <summary>
/// Uses the same mapping as Greet1, with joueur3 as the avatar.
/// </summary>
public void Greet3()
{

						if (equipe_num==4)
						{
						Network.Instantiate(Cube_Plato_vert, Cube_Plato_vert.transform.position, Cube_Plato_vert.transform.rotation, 0);
						Network.Instantiate(joueur3, spawn1.transform.position, spawn1.transform.rotation, 0);
						GameObject Terrain_couleur_0 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur_0);

						}

						if (equipe_num==1)
						{

						Network.Instantiate(Cube_Plato_bleu, Cube_Plato_bleu.transform.position, Cube_Plato_bleu.transform.rotation, 0);
						Network.Instantiate(joueur3, spawn2.transform.position, spawn2.transform.rotation, 0);
						GameObject Terrain_couleur1 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur1);

						}

						if (equipe_num==2)
						{

						Network.Instantiate(Cube_Plato_rouge, Cube_Plato_rouge.transform.position, Cube_Plato_rouge.transform.rotation, 0);
						Network.Instantiate(joueur3, spawn3.transform.position, spawn3.transform.rotation, 0);
						GameObject Terrain_couleur2 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur2);

						}

						if (equipe_num==3)
						{

						Network.Instantiate(Cube_Plato_rose, Cube_Plato_rose.transform.position, Cube_Plato_rose.transform.rotation, 0);
						Network.Instantiate(joueur3, spawn4.transform.position, spawn4.transform.rotation, 0);
						GameObject Terrain_couleur3 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur3);

						}

}
/// <summary>
/// Uses the same mapping as Greet1, with joueur4 as the avatar.
/// </summary>
public void Greet4()
{

						if (equipe_num==4)
						{
						Network.Instantiate(Cube_Plato_vert, Cube_Plato_vert.transform.position, Cube_Plato_vert.transform.rotation, 0);
						Network.Instantiate(joueur4, spawn1.transform.position, spawn1.transform.rotation, 0);
						GameObject Terrain_couleur_0 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur_0);

						}

						if (equipe_num==1)
						{

						Network.Instantiate(Cube_Plato_bleu, Cube_Plato_bleu.transform.position, Cube_Plato_bleu.transform.rotation, 0);
						Network.Instantiate(joueur4, spawn2.transform.position, spawn2.transform.rotation, 0);
						GameObject Terrain_couleur1 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur1);

						}

						if (equipe_num==2)
						{

						Network.Instantiate(Cube_Plato_rouge, Cube_Plato_rouge.transform.position, Cube_Plato_rouge.transform.rotation, 0);
						Network.Instantiate(joueur4, spawn3.transform.position, spawn3.transform.rotation, 0);
						GameObject Terrain_couleur2 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur2);

						}

						if (equipe_num==3)
						{

						Network.Instantiate(Cube_Plato_rose, Cube_Plato_rose.transform.position, Cube_Plato_rose.transform.rotation, 0);
						Network.Instantiate(joueur4, spawn4.transform.position, spawn4.transform.rotation, 0);
						GameObject Terrain_couleur3 = GameObject.Find("Terrain");
						Destroy(Terrain_couleur3);

						}

}

/// <summary>
/// Spawns joueur1 at spawn5, deactivates the panel named "Panel - Main0.51" and destroys Anchor1.
/// GameObject.Find only returns active objects, so a second call gets null and throws at SetActive.
/// </summary>
public void Greet5()
{

Network.Instantiate(joueur1, spawn5.transform.position, spawn5.transform.rotation, 0);

question1_2=GameObject.Find("Panel - Main0.51");
question1_2.SetActive(false);
						
						GameObject anchor1 = GameObject.Find("Anchor1");
							Destroy(anchor1);


}

/// <summary>
/// Follows the same steps as Greet5 with joueur2, spawn6, the panel ending in 0.52 (kept in
/// question2_2) and Anchor2.
/// </summary>
public void Greet6()
{

Network.Instantiate(joueur2, spawn6.transform.position, spawn6.transform.rotation, 0);
question2_2=GameObject.Find("Panel - Main0.52");
question2_2.SetActive(false);
						
						GameObject anchor2 = GameObject.Find("Anchor2");
							Destroy(anchor2);
}

/// <summary>
/// Handles joueur3 at spawn7 and Anchor3, keeping the panel ending in 0.53 in question2.
/// </summary>
public void Greet7()
{

Network.Instantiate(joueur3, spawn7.transform.position, spawn7.transform.rotation, 0);
question2=GameObject.Find("Panel - Main0.53");
question2.SetActive(false);
						
						GameObject anchor3 = GameObject.Find("Anchor3");
							Destroy(anchor3);
}

/// <summary>
/// Also writes question2, so after Greet7 and Greet8 that field holds whichever panel was found
/// last.
/// </summary>
public void Greet8()
{

Network.Instantiate(joueur4, spawn8.transform.position, spawn8.transform.rotation, 0);
question2=GameObject.Find("Panel - Main0.54");
question2.SetActive(false);
					
						GameObject anchor4 = GameObject.Find("Anchor4");
							Destroy(anchor4);
}
/// <summary>
/// The RPC attribute allows this method to be called through a NetworkView; it stores the leader's
/// pseudonym.
/// </summary>
[RPC]
public void nom_joueur_leader (string nom)

{

    	pseudoJoueur_leader=nom;

}


/// <summary>
/// Stores the received player choice string as it arrives.
/// </summary>
[RPC]
public void num_player_choisi (string nom)
{
		
		choix_player=nom;

}

/// <summary>
/// Adds one to the received count, so 3 gives nbr_joueurs 4.
/// </summary>
[RPC]
public void nbr_clients (int nbr)
{

    	nbr_joueurs = nbr+1;

}


/// <summary>
/// Stores equipe_temp in equipe and sets the matching colour flag to n. The comparison is exact and
/// case-sensitive, so "Bleu" or any other name only updates equipe.
/// </summary>
[RPC]
public void Rafraichir_equipe (string equipe_temp, bool n)
{	

	equipe = equipe_temp;

	if(equipe == "bleu")
	{
		bleu_val = n;

	}     		
	if(equipe == "rouge")
	{
		rouge_val = n;
	}
	if(equipe == "rose")
	{
		rose_val = n;
	}
	if(equipe == "vert")
	{
		vert_val = n;
	}

}

}
