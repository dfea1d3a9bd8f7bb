/*
 * Tests the movie scripts: intros that play and then load a level, movies shown on surfaces, and
 * loading screens that show progress. Intros pairs each intro script with the level it must load.
 * The same table drives both the timing test and the Escape test. MovieTexture, Host.Loaded and
 * Host.Progress let a test read playback state, control load progress, and check which levels were
 * requested.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MovieTests : SceneTest
{
    public static readonly object[][] Intros =
    {
        new object[] { typeof(play_variante), "Menu all players" },
        new object[] { typeof(play_variante_intro), "Intro Maths Urbaines" },
        new object[] { typeof(play_variante_gamin), "Maths urbaines Level 0 Jack" },
        new object[] { typeof(play_variante_ado), "Maths urbaines Level 0 Kenji" },
        new object[] { typeof(play_variante_fille), "Maths urbaines Level 0 Valentine" },
        new object[] { typeof(play_variante_choix_personnages), "Choix_personnages" },
        new object[] { typeof(JackMissionIntroMovie), "intro jack pour missions" },
        new object[] { typeof(ThalesExerciseMovie), "essai monde 3D pour jeu exercices Thales" },
    };

    /// <summary>
    /// GetField finds public fields only. Scripts with a public m get the movie there, and all
    /// others get it as movie. The duration of 3 s is the limit the timing test brackets.
    /// </summary>
    static MovieTexture Intro(Type script)
    {
        var movie = new MovieTexture { duration = 3 };
        Make(script, script.GetField("m") != null ? (object) new { m = movie } : new { movie });
        return movie;
    }

    [Theory, MemberData(nameof(Intros))]
    public void J1_the_intro_plays_then_loads_its_level(Type script, string level)
    {
        var movie = Intro(script);
        Assert.True(movie.isPlaying);
        // 2.9 s is short of the 3 s duration and 3.1 s is past it, so the level must load only
        // once the movie has ended.
        Host.Run(2.9f);
        Assert.Empty(Host.Loaded);
        Host.Run(0.2f);
        Assert.Equal(level, Host.Loaded.Last());
    }

    [Theory, MemberData(nameof(Intros))]
    public void J1_Escape_loads_the_level_at_once_but_in_play_variante(Type script, string level)
    {
        Intro(script);
        Host.Key(KeyCode.Escape, true);
        Host.Frame();
        // Escape loads at once in every intro except play_variante, where it must load nothing.
        Assert.Equal(script == typeof(play_variante) ? new object[0] : new object[] { level }, Host.Loaded);
    }

    [Fact]
    public void J2_movies_on_a_surface()
    {
        var movie = new MovieTexture();
        var surface = Make<play>(new { movTexture = movie }, typeof(Renderer));
        Host.Frame();
        Assert.Same(movie, surface.renderer.material.mainTexture);
        Assert.True(movie.isPlaying);

        var emploi = Make<play_variante_intro_emploi>(new { m = new MovieTexture() });
        Make<IntroMovieIdle>(new { movie = new MovieTexture() });
        Host.Run(1);
        // The job-centre movie plays after 1 s, and neither it nor IntroMovieIdle may load a
        // level.
        Assert.True(emploi.m.isPlaying);
        Assert.Empty(Host.Loaded);

        Make<PlayWhenFinished>();
        Host.Frame();
        Assert.Equal(new object[] { "level0" }, Host.Loaded);
    }

    [Theory]
    [InlineData(typeof(Page_de_chargement1), "jeu1", "46 %")]
    [InlineData(typeof(Progress_bar1), "menu pole emploi WEB", "45.7")]
    [InlineData(typeof(Progress_bar2), "JEU player1 WEB", "45.7")]
    [InlineData(typeof(Progress_bar2_PC), "JEU player1 PC", "45.7")]
    [InlineData(typeof(Progress_bar3), "Menu all players jouer WEB", "45.7")]
    [InlineData(typeof(Progress_bar4), "level player1 WEB", "45.7")]
    [InlineData(typeof(Progress_bar2bis), 11, "45.7")]
    public void J3_the_loading_screen_shows_progress_then_loads(Type script, object level, string shown)
    {
        var text = new GameObject("chargement").AddComponent<GUIText>();
        text.gameObject.AddComponent(script);
        // The loading screen is set to 45.7 % progress. Page_de_chargement1 shows the rounded
        // percent "46 %", and the others show "45.7". Only full progress loads the level.
        // Progress_bar2bis works with level index 11 and ends by showing "100".
        Host.Progress[level] = 0.457f;
        Host.Frame();
        Assert.Equal(shown, text.text);
        Assert.Empty(Host.Loaded);

        Host.Progress[level] = 1;
        Host.Frame();
        Assert.Equal(new[] { level }, Host.Loaded);
        if (level is int) Assert.Equal("100", text.text);
    }
}
