/*
 * Tests the zone and menu scripts of the 3D scenes: sound triggers, sliding and swinging doors,
 * help texts, taking the cross, music switches, Escape menus, and cameras. Zones are driven with
 * SendMessage of OnTriggerEnter and OnTriggerExit with a Player() collider. Player("Enemy") stands
 * for a collider with another tag. Results are read from component state, transforms, AudioSource
 * one-shots, and what Host reports as drawn after each frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ZoneTests : SceneTest
{
    [Fact]
    public void J4_zone_sounds_play_inside_and_stop_outside()
    {
        var movie = new MovieTexture();
        foreach (var script in new[] { typeof(son_trigger), typeof(son_trigger1), typeof(son_trigger2), typeof(son_trigger_audio_labo), typeof(son_trigger_video1) })
        {
            // Only son_trigger_video1 gets the shared movie. The exit at the end of each pass
            // stops the movie, so it is not playing when the next script is checked.
            var zone = Make(script, script == typeof(son_trigger_video1) ? new { m_video1 = movie } : null, typeof(AudioSource));
            zone.SendMessage("OnTriggerEnter", Player());
            Assert.True(zone.audio.isPlaying);
            Assert.Equal(script == typeof(son_trigger_video1), movie.isPlaying);
            zone.SendMessage("OnTriggerExit", Player());
            Assert.False(zone.audio.isPlaying || movie.isPlaying);
        }

        var clip = new AudioClip();
        var thales = Make<son_trigger_conditions_thales>(new { ouverture_porte = clip }, typeof(AudioSource));
        thales.SendMessage("OnTriggerEnter", Player());
        // Each entry plays the door clip once, so two entries give two one-shots.
        thales.SendMessage("OnTriggerEnter", Player());
        Assert.Equal(new[] { clip, clip }, thales.audio.oneShots);
    }

    [Fact]
    public void Reentry_resumes_a_paused_sound_but_restarts_a_stopped_one()
    {
        var zones = new Component[] { Make<son_trigger_audio_labo>(null, typeof(AudioSource)), Make<son_trigger>(null, typeof(AudioSource)) };
        // Enter, exit and enter again, with one second after each. The lab zone resumes after the
        // pause and reaches 2 s (1 + 1). son_trigger restarts from zero and reaches 1 s.
        foreach (var message in new[] { "OnTriggerEnter", "OnTriggerExit", "OnTriggerEnter" })
        {
            foreach (var zone in zones) zone.SendMessage(message, Player());
            Host.Run(1);
        }
        Assert.Equal(2, zones[0].audio.time, 3);
        Assert.Equal(1, zones[1].audio.time, 3);
    }

    [Fact]
    public void A_collider_with_another_tag_does_nothing()
    {
        var aide = Make<GUIText>();
        var porte = Named("porte");
        var zones = new Component[] { Make<son_trigger>(null, typeof(AudioSource)), Make<son_trigger3>(new { porte }, typeof(AudioSource)), Make<aide_trigger_croix>(new { aide }), Make<open_door>() };
        Host.Frame();
        // A collider with another tag must leave all four zones as they were: no sound, door not
        // moved, no help text, and enter still false.
        foreach (var zone in zones) zone.SendMessage("OnTriggerEnter", Player("Enemy"));
        Assert.False(zones[0].audio.isPlaying);
        Assert.Equal(Vector3.zero, porte.transform.position);
        Assert.Equal("", aide.text);
        Assert.False(((open_door) zones[3]).enter);
    }

    [Fact]
    public void J5_sliding_doors_open_on_entry_and_close_on_exit()
    {
        foreach (var script in new[] { typeof(son_trigger3), typeof(son_trigger_sliders) })
        {
            var porte = Named("porte");
            porte.transform.rotation = Quaternion.Euler(0, 90, 0);
            var clip = new AudioClip();
            var zone = Make(script, new { porte, ouverture_porte = clip }, typeof(AudioSource));
            Host.Frame();
            zone.SendMessage("OnTriggerEnter", Player());
            // Entering puts the door at x -2 and leaving brings it back to 0, with the opening
            // clip played each time.
            Assert.Equal(-2, porte.transform.position.x, 3);
            zone.SendMessage("OnTriggerExit", Player());
            Assert.Equal(0, porte.transform.position.x, 3);
            Assert.Equal(new[] { clip, clip }, zone.audio.oneShots);
        }
    }

    [Fact]
    public void J6_help_texts_show_inside_and_clear_outside()
    {
        var aide = Make<GUIText>();
        var croix = Make<aide_trigger_croix>(new { aide });
        var video = Make<aide_trigger_video1>(new { aide });
        croix.SendMessage("OnTriggerEnter", Player());
        Assert.Equal("Approchez vous pour prendre ou poser la croix de bucheron.", aide.text);
        croix.SendMessage("OnTriggerExit", Player());
        Assert.Equal("", aide.text);
        video.SendMessage("OnTriggerEnter", Player());
        Assert.Equal("Approchez vous pour déclencher la vidéo et reculez pour faire pause.", aide.text);
        video.SendMessage("OnTriggerExit", Player());
        Assert.Equal("", aide.text);
    }

    [Fact]
    public void J7_taking_the_cross_swaps_it_and_hides_its_distance()
    {
        var arbre = Named("arbre");
        arbre.transform.position = new Vector3(0, 0, 5.456f);
        var ancienne = Named("ancienne_croix");
        ancienne.transform.position = new Vector3(3, 4, 0);
        var nouvelle = Named("nouvelle_croix");
        var cam = Make<distance>(new { tronc = arbre.transform, ancienne_croix = ancienne.transform });
        var prise = Make<aide_trigger_prise_croix>(new { ancienne_croix = ancienne, nouvelle_croix = nouvelle, cam_principale = cam.gameObject, prise_croix = new AudioClip() }, typeof(AudioSource));
        Host.Frame();
        // The old cross at (3, 4, 0) forms a 3-4-5 triangle with the camera object at the origin,
        // so its distance reads 5.
        Assert.True(Shown("Distance à l'arbre : 3.46") && Shown("Distance à la croix : 5"));

        // The first entry leaves the old cross shown and the new one hidden. The second entry
        // swaps them. After the swap, the distance to the old cross is no longer drawn.
        prise.SendMessage("OnTriggerEnter", Player());
        Assert.True(ancienne.active && !nouvelle.active);
        prise.SendMessage("OnTriggerEnter", Player());
        Assert.True(!ancienne.active && nouvelle.active);
        Assert.Equal(2, prise.audio.oneShots.Count);
        Host.Frame();
        Assert.True(Shown("Distance à l'arbre : 3.46"));
        Assert.DoesNotContain(Host.Drawn, c => c.text.StartsWith("Distance à la croix"));
    }

    [Fact]
    public void J8_F_opens_and_closes_the_door_from_inside()
    {
        var door = Make<open_door>();
        var porte = Make<Ouverture_porte>();
        porte.transform.eulerAngles = new Vector3(0, 90, 0);
        Host.Frame();
        door.SendMessage("OnTriggerEnter", Player());
        porte.SendMessage("OnTriggerEnter", Player());
        Host.Frame();
        Assert.True(Shown("Appuyez sur 'F' pour ouvrir ou fermer la porte"));

        Press(KeyCode.F);
        Host.Run(3);
        // Ranges are checked because the turn is gradual: after 3 s, the door is near 80° and the
        // second door has gone from 90° to about 1 to 2°. The second F turns both back.
        Assert.InRange(door.transform.eulerAngles.y, 79, 80);
        Assert.InRange(porte.transform.eulerAngles.y, 1, 2);
        Press(KeyCode.F);
        Host.Run(3);
        Assert.InRange(door.transform.eulerAngles.y, 0, 1);
        Assert.InRange(porte.transform.eulerAngles.y, 89, 90);

        porte.SendMessage("OnTriggerExit", Player());
        Host.Frame();
        Assert.Empty(Host.Drawn);
    }

    [Fact]
    public void F_outside_the_door_trigger_does_nothing()
    {
        var door = Make<open_door>();
        var porte = Make<Ouverture_porte>();
        Press(KeyCode.F);
        Host.Run(1);
        Assert.False(door.open);
        Assert.Equal(Vector3.zero, porte.transform.eulerAngles);
    }

    [Fact]
    public void J9_the_music_switch_turns_the_music_off_and_on()
    {
        foreach (var script in new[] { typeof(music_on_off), typeof(music_on_off_PC) })
        {
            var music = Named("musique");
            Make(script, new { music });
            Host.Click("SON");
            Host.Frame();
            Assert.False(music.active);
            Assert.True(Shown("SON COUPE"));
            Host.Click("SON COUPE");
            Host.Frame();
            Assert.True(music.active);
            // Both scripts draw the same button labels, so the host is reset before the next
            // script.
            Host.Reset();
        }
    }

    [Fact]
    public void J10_Escape_opens_the_game_menu_for_sound_and_logout()
    {
        var musique = Named("Musique").AddComponent<AudioSource>();
        Named("player1_jeu(Clone)");
        // The menu works with a client connection. Logging out must disconnect and destroy the
        // player's clone.
        Network.peerType = NetworkPeerType.Client;
        Make<GameMenu>();
        Host.Frame();
        Assert.Empty(Host.Drawn);
        Press(KeyCode.Escape);
        Host.Click("SON");
        Host.Frame();
        Assert.False(musique.enabled);
        Host.Click("SON COUPE");
        Host.Frame();
        Assert.True(musique.enabled);
        Host.Click("Se déconnecter");
        Host.Frame();
        Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
        Assert.Null(GameObject.Find("player1_jeu(Clone)"));
        Press(KeyCode.Escape);
        Assert.Empty(Host.Drawn);
    }

    [Fact]
    public void J11_Escape_opens_the_result_box_for_the_essay_and_logout()
    {
        var cam = Named("Main Camera");
        var box = Make<box_soumettre_resultat_thales>();
        Press(KeyCode.Escape);
        Host.Click("Votre rédaction");
        Host.Frame();
        Host.Type(0, "Thalès");
        Host.Frame();
        Assert.Equal("Thalès", box.texteChat);
        var (resultat, redaction) = (Host.Drawn.Single(c => c.text == "Votre résultat").rect, Host.Drawn.Single(c => c.text == "Votre rédaction").rect);
        // The result box must end at or before the left edge of the essay box, so the two do not
        // overlap across.
        Assert.True(resultat.x + resultat.width <= redaction.x);
        Host.Click("Se déconnecter");
        Host.Frame();
        Assert.False(cam.active);
        Press(KeyCode.Escape);
        Assert.Empty(Host.Drawn);
    }

    [Fact]
    public void J21_cameras_follow_and_creep_forward()
    {
        var cible = Named("cible");
        cible.transform.position = new Vector3(1, 2, 3);
        cible.transform.rotation = Quaternion.Euler(0, 90, 0);
        var suiveur = Make<FollowTransform>(new { targetTransform = cible.transform, faceForward = true });
        var lente = Make<move_cam_slowly>();
        Host.Run(1);
        // The target at (1, 2, 3), turned 90° about y, faces +x. The follower takes its position
        // and that forward vector.
        Assert.Equal(cible.transform.position, suiveur.transform.position);
        Assert.Equal(1, suiveur.transform.forward.x, 3);
        // After 1 s the slow camera has moved from the origin to z 0.4.
        Assert.Equal(0.4f, lente.transform.position.z, 3);
    }

    [Fact]
    public void J21_ObliqueNear_clips_what_lies_above_the_plane()
    {
        var eau = Named("eau");
        eau.transform.position = new Vector3(0, -1, 0);
        var cam = Make<ObliqueNear>(new { plane = eau.transform }, typeof(Camera)).camera;
        Host.Frame();
        // Maps a world point 5 units ahead at height y into clip space, where a visible point has
        // -w ≤ z ≤ w.
        Func<float, Vector4> clip = y => cam.projectionMatrix * (cam.worldToCameraMatrix * new Vector4(0, y, 5, 1));
        // A point on the water plane (y -1) lies exactly on the near plane, z = -w. A point above
        // it (y 0) falls outside and is clipped, and one below (y -2) stays within range.
        Assert.Equal(-clip(-1).w, clip(-1).z, 3);
        Assert.True(clip(0).z < -clip(0).w);
        Assert.InRange(clip(-2).z, -clip(-2).w, clip(-2).w);
    }
}
