using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// Through the game server's stand-in on a free loopback port, which http_proxy points at.
public class WebTests : SceneTest
{
    /// <summary>
    /// The GUID makes a new folder on every run, so files from earlier runs are never served.
    /// </summary>
    static readonly string films = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "films-" + Guid.NewGuid())).FullName;
    /// <summary>
    /// The server is started once per test run on a free port, and the films folder is its document
    /// root.
    /// </summary>
    static readonly EndPoint server = GameServer.Start(0, films).LocalEndpoint;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the proxy pointing at
    /// the server, even if an earlier test changed it.
    /// </summary>
    public WebTests() => Proxy(server);

    /// <summary>
    /// Sets the variable for the whole process.
    /// </summary>
    static void Proxy(EndPoint to) => Environment.SetEnvironmentVariable("http_proxy", "http://" + to);

    // A loopback port that accepts connections and never answers.
    static TcpListener Silent()
    {
        // The listener is started but never accepts, so a connection can open while no reply ever
        // comes. Once stopped, the port refuses connections.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        return listener;
    }

    [Fact]
    public void J15_a_click_downloads_the_movie_then_plays_it_on_the_material()
    {
        Directory.CreateDirectory(Path.Combine(films, "video"));
        // The server maps a request path onto this folder, so these files are what the two
        // downloads fetch.
        File.WriteAllBytes(Path.Combine(films, "video", "Aire_et_périmètre_rappel_des_formules_(6eme).ogv"), new byte[] { 1, 2, 3 });
        File.WriteAllBytes(Path.Combine(films, "Addition.ogv"), new byte[] { 4, 5 });
        var film = Make<ClicktoPlayWebMovie>(null, typeof(Renderer));
        var film1 = Make<ClicktoPlayWebMovie1>(new { url = "http://videos.example/Addition.ogv" }, typeof(Renderer));
        film.SendMessage("OnMouseDown");
        film1.SendMessage("OnMouseDown");
        Until(() => film.renderer.material.mainTexture != null && film1.renderer.material.mainTexture != null);
        var movie = (MovieTexture) film1.renderer.material.mainTexture;
        Assert.True(((MovieTexture) film.renderer.material.mainTexture).isPlaying && movie.isPlaying && film1.audio.isPlaying);
        // The downloaded movie's sound must be the clip that the AudioSource plays.
        Assert.Same(movie.audioClip, film1.audio.clip);
    }

    [Fact]
    public void A_movie_is_not_put_on_the_material_before_its_download_is_done()
    {
        var silent = Silent();
        Proxy(silent.LocalEndpoint);
        var film = Make<ClicktoPlayWebMovie>(null, typeof(Renderer));
        film.SendMessage("OnMouseDown");
        // Two seconds go by with no reply, and the material must still have no texture.
        Host.Run(2);
        Assert.Null(film.renderer.material.mainTexture);
        silent.Stop();
    }

    [Fact]
    public void J16_the_quiz_panel_shows_the_first_downloaded_question()
    {
        var quiz = Make<Questions>();
        Until(() => quiz.questions[0] != null);
        // The answers come from Enonce1.txt next to the test binaries, which the server returns
        // for Enonce1.php. The fourth answer stays null.
        Assert.Equal(new[] { "C", "C", "B", null }, quiz.bonne_reponse);
        Host.Frame();
        Assert.True(Shown("Question n° 1") && Shown("Quelle est l'aire d'un carré de 4 m de côté ?"));
        Assert.True(Shown("A: 8 m²") && Shown("B: 12 m²") && Shown("C: 16 m²") && Shown("D: 20 m²"));
    }

    [Fact]
    public void An_unreachable_server_leaves_the_quiz_panel_blank_with_the_error_printed()
    {
        var closed = Silent();
        closed.Stop();
        Proxy(closed.LocalEndpoint);
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally block restores the console even when Until fails, so later tests still print
        // normally.
        try
        {
            Make<Questions>();
            Until(() => output.ToString().Contains("There was an error getting the name enonce server: "));
        }
        finally { Console.SetOut(console); }
        // With no download, the panel still draws with question number 0 and empty answers.
        Assert.True(Shown("Question n° 0") && Shown("A: ") && Shown("D: "));
    }

    static LoginMenu Login() => Make<LoginMenu>(new { compte_dont_exist = Make<GUIText>().gameObject, pseudo_deja_existant = Make<GUIText>().gameObject });

    // The reply that the box shows, once it has been cleared 2 s later.
    static string Reply(GameObject box)
    {
        // Waits for the first non-empty text, then checks the box is cleared 2 s later.
        Until(() => box.guiText.text != "");
        var reply = box.guiText.text;
        Host.Run(2);
        Assert.Equal("", box.guiText.text);
        return reply;
    }

    static string Register(LoginMenu login, string pseudo, string mdp)
    {
        Host.Click("Vous n'avez pas de compte ?");
        Host.Frame();
        // Sign-up fields 2 to 5 take the pseudo, the password, the school and the class.
        Host.Type(2, pseudo);
        Host.Type(3, mdp);
        Host.Type(4, "Collège Jean Moulin");
        Host.Type(5, "5e B");
        Host.Click("S'inscrire");
        Host.Frame();
        return Reply(login.pseudo_deja_existant);
    }

    static string Connect(LoginMenu login, string pseudo, string mdp)
    {
        Host.Type(0, pseudo);
        Host.Type(1, mdp);
        Host.Click("Se connecter");
        Host.Frame();
        return Reply(login.compte_dont_exist);
    }

    [Fact]
    public void J17_a_new_account_logs_in()
    {
        var login = Login();
        var printed = Printed(() =>
        {
            Assert.Equal("Compte créé.", Register(login, "Zoé", "secret"));
            Assert.Equal("Connexion en cours...", Connect(login, "Zoé", "secret"));
        });
        // The server logs only the request line. The UTF-8 é is percent-encoded, and the trailing
        // space shows the pseudo ends the query. The password never appears in the log, so it must
        // travel in the request body.
        Assert.Contains("/connexion.php?pseudo=Zo%C3%A9 ", printed);
        Assert.DoesNotContain("secret", printed);
        Assert.True(login.compte_existe);
        Host.Frame();
        Assert.True(Shown("Test pour boolean"));
    }

    [Fact]
    public void A_wrong_password_is_refused_and_a_taken_pseudo_too()
    {
        var login = Login();
        // The second sign-up reuses "Léo" and is refused, while the account keeps the password
        // "juste".
        Assert.Equal("Compte créé.", Register(login, "Léo", "juste"));
        Assert.Equal("Ce pseudo existe déjà.", Register(login, "Léo", "autre"));
        Assert.Equal("Ce compte n'existe pas.", Connect(login, "Léo", "faux"));
        Assert.False(login.compte_existe);
    }

    [Fact]
    public void An_empty_pseudo_or_password_sends_nothing()
    {
        var login = Login();
        foreach (var (pseudo, mdp) in new[] { ("Zoé", ""), ("", "secret") })
        {
            Host.Type(0, pseudo);
            Host.Type(1, mdp);
            Host.Click("Se connecter");
            Host.Frame();
        }
        // The sleep leaves time for any request to come back, and the box must still be empty.
        Thread.Sleep(300);
        Host.Run(1);
        Assert.Equal("", login.compte_dont_exist.guiText.text);
    }
}
