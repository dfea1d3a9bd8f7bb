using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    // Fills the script's lines with cubes that have a rigidbody.
    static GameObject[] Lines(Component script)
    {
        // The script must have exactly one public GameObject[] field, or Single throws. Since an
        // array is a reference, writing into it fills the script's own array in place. Each slot
        // gets a fresh "ligne"+i object with a Rigidbody, so the tests can read useGravity on it.
        var lines = (GameObject[]) script.GetType().GetFields().Single(f => f.FieldType == typeof(GameObject[])).GetValue(script);
        for (int i = 0; i < lines.Length; i++) (lines[i] = Named("ligne" + i)).AddComponent<Rigidbody>();
        return lines;
    }

    /// <summary>
    /// Spawn points sit at distinct x values, so a clone's x tells which spawn point was used.
    /// </summary>
    static GameObject At(string name, float x)
    {
        var go = Named(name);
        go.transform.position = new Vector3(x, 0, 0);
        return go;
    }

    static GameObject Find(string name) => GameObject.Find(name);

    [Fact]
    public void J12_cube_lines_fall_one_a_gap_after_the_countdown()
    {
        var bleu = Lines(Make<ActiveGravityCube>());
        var rouge = Lines(Make<ActiveGravityCube_rouge>());
        var vert = Lines(Make<ActiveGravityCube_vert>());
        Host.Run(10, 0.5f);
        Assert.True(bleu[0].rigidbody.useGravity && !bleu[1].rigidbody.useGravity);
        Assert.Equal(new Vector3(-0.1f, -5, 0.3f), Physics.gravity);
        Host.Run(10, 0.5f);
        Assert.True(bleu[1].rigidbody.useGravity && !bleu[2].rigidbody.useGravity);
        Host.Run(40, 0.5f);
        // The red and green scripts start later: 60 half-steps in, both drop their first line,
        // tilted 25° about z and about x respectively (checked to 3 decimal places).
        Assert.True(rouge[0].rigidbody.useGravity && vert[0].rigidbody.useGravity && !rouge[1].rigidbody.useGravity);
        Assert.Equal(25, rouge[0].transform.eulerAngles.z, 3);
        Assert.Equal(25, vert[0].transform.eulerAngles.x, 3);
    }

    [Fact]
    public void No_line_falls_before_its_countdown_and_the_new_gap_starts_after_the_next_drop()
    {
        var rose = Make<ActiveGravityCube_rose>();
        var lines = Lines(rose);
        Host.Run(30, 1);
        rose.SendMessage("accelerateur_chrono", 1);
        Host.Run(29, 1);
        Assert.DoesNotContain(lines, l => l.rigidbody.useGravity);
        Host.Run(1, 1);
        Assert.True(lines[0].rigidbody.useGravity && !lines[1].rigidbody.useGravity);
        Host.Run(1, 1);
        Assert.True(lines[1].rigidbody.useGravity);
    }

    [Fact]
    public void J13_a_click_drops_every_blue_cube()
    {
        // Only the two objects made with cube_bleu should get gravity, so the untagged "c" checks
        // that the click selects by that name.
        var cubes = new[] { Named("a", "cube_bleu"), Named("b", "cube_bleu"), Named("c") };
        foreach (var cube in cubes) cube.AddComponent<Rigidbody>();
        Make<ClicktoActiveGravity>().SendMessage("OnMouseDown");
        Assert.Equal(new[] { true, true, false }, cubes.Select(c => c.rigidbody.useGravity));
        Assert.Equal(new Vector3(-0.1f, -5, 0.3f), Physics.gravity);

        // Gravity and the global Physics.gravity are reset first, so the direct call to
        // ActivateBlueCubes must set both again by itself.
        cubes[0].rigidbody.useGravity = false;
        Physics.gravity = Vector3.zero;
        Make<ActiveGravityCube>().ActivateBlueCubes();
        Assert.True(cubes[0].rigidbody.useGravity);
        Assert.Equal(new Vector3(-0.1f, -5, 0.3f), Physics.gravity);
    }

    [Fact]
    public void J14_a_cube_takes_one_of_six_poses_and_a_click_destroys_it()
    {
        var cube = Make<ClicktoDestroy>(null, typeof(NetworkView));
        Host.Frame();
        var r = cube.transform.rotation;
        // The six poses are facing ahead, right, behind, left, up and down. q and -q give the same
        // rotation, so the absolute dot product is compared against 1. For example, a rotation
        // equal to a pose gives |dot| = 1, while one 90° away gives about 0.707.
        var poses = new[] { (0, 0), (0, 90), (0, 180), (0, -90), (90, 0), (-90, 0) }.Select(p => Quaternion.Euler(p.Item1, p.Item2, 0));
        Assert.Contains(poses, q => Math.Abs(q.x * r.x + q.y * r.y + q.z * r.z + q.w * r.w) > 0.999);
        cube.SendMessage("OnMouseDown");
        // The implicit bool of a destroyed object is false, so this checks the object was
        // destroyed and not just hidden.
        Assert.False(cube.gameObject);
        Assert.Null(Find("ClicktoDestroy"));
    }

    [Fact]
    public void J18_the_chosen_team_then_spawns_the_nickname_avatar_once()
    {
        // The team box is only drawn while connected (see the next test), so the test acts as the
        // server.
        Network.peerType = NetworkPeerType.Server;
        var chat = Named("chat");
        var score = Make<Score>(new { joueur1 = Named("Alex").transform, spawn1 = At("spawn1", 1), chat });
        var pp = Make<score_pp>(new { joueur2 = Named("fille").transform, spawn2 = At("spawn2", 2), chat }, typeof(NetworkView));
        score.SendMessage("nom_joueur", "Alex");
        pp.SendMessage("nom_joueur", "fille");
        Host.Frame();
        Assert.True(Shown("Choisissez votre équipe") && Shown("VERT") && Shown("rouge"));
        Host.Click("BLEU");
        Host.Frame();
        Host.Click("rouge");
        Host.Frame();
        Assert.Equal(new[] { "bleu", "rouge" }, new[] { score.equipe, pp.equipe });
        // A single click on "rouge" leaves pp.indice_couleur[2] at 1. After three clicks on
        // "vert", pp's team is "vert".
        Assert.Equal(1, pp.indice_couleur[2]);
        for (int i = 0; i < 3; i++)
        {
            Host.Click("vert");
            Host.Frame();
        }
        Assert.Equal("vert", pp.equipe);

        Host.Click("Apparaître");
        // Spawning takes two frames. Each nickname spawns the avatar of the same name at its own
        // spawn point (x 1 and x 2), and the "Apparaître" button is then gone.
        Host.Frame();
        Host.Frame();
        Assert.False(Shown("Apparaître"));
        Assert.Equal(1, Find("Alex(Clone)").transform.position.x);
        Assert.Equal(2, Find("fille(Clone)").transform.position.x);
    }

    [Fact]
    public void The_team_box_shows_only_while_connected_and_an_unknown_nickname_spawns_nothing()
    {
        var score = Make<Score>(new { joueur1 = Named("Alex").transform, spawn1 = At("spawn1", 1), chat = Named("chat") });
        // "Bob" matches no avatar transform, so spawning must create nothing and leave estMort
        // true.
        score.SendMessage("nom_joueur", "Bob");
        Host.Frame();
        // With the default peer type nothing is drawn. The box only appears once the test becomes
        // a client.
        Assert.Empty(Host.Drawn);
        Network.peerType = NetworkPeerType.Client;
        Host.Click("VERT");
        Host.Frame();
        Host.Click("Apparaître");
        Host.Frame();
        Assert.Equal("vert", score.equipe);
        Assert.Null(Find("Alex(Clone)"));
        Assert.True(score.estMort);
    }

    [Fact]
    public void J19_session_messages_spawn_avatars_and_free_Jack()
    {
        var s = Make<score_pp1>(new
        {
            joueur0 = Named("joueur0").transform, joueur1 = Named("Alex").transform, joueur2 = Named("fille").transform,
            Cube_Plato_rouge = At("Cube_Plato_rouge", 9).transform, spawn0 = At("spawn0", 0), spawn3 = At("spawn3", 3), spawn6 = At("spawn6", 6),
            equipe_num = 2, num_personnage = 1,
        }, typeof(NetworkView));
        foreach (var name in new[] { "Terrain", "Anchor1", "Anchor2", "Jack", "Text_chrono" }) Named(name);
        var panneau = Named("Panel - Main0.52");
        var cubes = Make<ActiveGravityCube_rouge>();
        cubes.name = "0rouge";
        var lines = Lines(cubes);

        // Greet1 uses equipe_num 2 and num_personnage 1. It spawns the red plateau at x 9 and Alex
        // at spawn3 (x 3), and it destroys Terrain.
        s.SendMessage("Greet1");
        Assert.Equal(9, Find("Cube_Plato_rouge(Clone)").transform.position.x);
        Assert.Equal(3, Find("Alex(Clone)").transform.position.x);
        Assert.Null(Find("Terrain"));
        s.SendMessage("Greet6");
        Assert.Equal(6, Find("fille(Clone)").transform.position.x);
        Assert.False(panneau.active);
        Assert.Null(Find("Anchor2"));
        s.SendMessage("Jack_libere");
        Assert.Null(Find("Anchor1") ?? Find("Jack"));
        Assert.NotNull(Find("joueur0(Clone)"));
        Assert.True(cubes.alea);
        Host.Run(61, 1);
        Assert.True(lines[1].rigidbody.useGravity);

        s.networkView.RPC("nom_joueur_leader", RPCMode.All, "Alex");
        s.networkView.RPC("num_player_choisi", RPCMode.All, "2");
        s.networkView.RPC("nbr_clients", RPCMode.All, 3);
        s.networkView.RPC("Rafraichir_equipe", RPCMode.All, "rose", false);
        // nbr_clients sent as 3 is stored as 4, one more than the number of clients. The other
        // RPCs store their argument unchanged.
        Assert.Equal(new object[] { "Alex", "2", 4, "rose", false }, new object[] { s.pseudoJoueur_leader, s.choix_player, s.nbr_joueurs, s.equipe, s.rose_val });
    }

    [Fact]
    public void Greet_with_a_team_outside_1_to_4_spawns_nothing()
    {
        var s = Make<score_pp1>(new { equipe_num = 5 });
        Named("Terrain");
        // A team number of 5 matches no Greet branch, so Terrain, which every spawning Greet
        // destroys, must survive.
        foreach (var greet in new[] { "Greet1", "Greet2", "Greet3", "Greet4" }) s.SendMessage(greet);
        Assert.NotNull(Find("Terrain"));
    }

    [Fact]
    public void Update_receveur_takes_sol_over_only_while_Jeu_seformer_int_is_1()
    {
        var s = Make<score_pp1>(new { sol_stop = true });
        // While Jeu_seformer_int keeps its initial value, a true argument clears both sol and
        // sol_stop. Only when Jeu_seformer_int is 1 does it set sol.
        s.SendMessage("Update_receveur", true);
        Assert.False(s.sol || s.sol_stop);
        s.Jeu_seformer_int = 1;
        s.SendMessage("Update_receveur", true);
        Assert.True(s.sol);
    }

    [Fact]
    public void J20_falling_below_zero_kills_then_respawns_and_tells_the_score()
    {
        Named("1Chat");
        var score = Make<score_pp1>(new { Jeu_seformer_int = 1 });
        score.name = "1Score";
        var spawn2 = At("spawn2", 5);
        var tombe = Make<Tomber>(new { spawn2 = spawn2.transform });
        var update = Make<Tomber_update>();
        // Both falling scripts start at y = -1, below the zero line that counts as a fall. The
        // scripts find the score and the chat by the names "1Score" and "1Chat".
        tombe.transform.position = update.transform.position = new Vector3(0, -1, 0);
        var printed = Printed(() =>
        {
            Host.Frame();
            Assert.True(Shown("VOUS ETES MORT"));
            Assert.True(score.sol);
            Host.Run(2);
            // Two seconds after death the body is back at spawn2 (5, 0, 0). One frame later the
            // death text is gone.
            Assert.Equal(spawn2.transform.position, tombe.transform.position);
            Host.Frame();
            Assert.False(Shown("VOUS ETES MORT"));
            Host.Run(2);
        });
        // Across the whole death and respawn, exactly one printed line mentions Equipe_case.
        Assert.Single(printed.Split('\n'), line => line.Contains("Equipe_case"));
    }

    [Fact]
    public void Tomber_update_tells_the_score_once_however_long_it_falls()
    {
        var score = Make<score_pp1>(new { sol_stop = true });
        score.name = "1Score";
        Make<Tomber_update>().transform.position = new Vector3(0, -1, 0);
        Host.Frame();
        Assert.False(score.sol_stop);
        score.sol_stop = true;
        // sol_stop is set back to true and the object stays below zero for another second. If
        // sol_stop is still true afterwards, the score was told only once.
        Host.Run(1);
        Assert.True(score.sol_stop);
    }
}
