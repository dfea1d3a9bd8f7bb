// Stand-in of the game's web server (not its code), written from what LoginMenu, Questions and the
// web movies ask of it. It listens on 127.0.0.1 only and is reached through http_proxy, so each
// request names the game's own URL. Fields come from the query or a url-encoded POST body; each
// request line is printed, as a server's log keeps it. Usage: GameServer.exe PORT [FOLDER]. See README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Each connection is served on a pool thread and closed after one reply, and a field named in both
/// the query and the body takes the body's value. connexion.php and creation.php are answered from
/// an in-memory account table shared under a lock. Enonce1.php is answered from Enonce1.txt beside
/// the program, any other existing path from the folder, and anything else gets a 404.
/// </summary>
public static class GameServer
{
    static readonly Dictionary<string, string> accounts = new Dictionary<string, string>();

    public static void Main(string[] args)
    {
        var listener = Start(int.Parse(args[0]), args.Length > 1 ? args[1] : ".");
        Console.WriteLine("Game server stand-in on 127.0.0.1:" + ((IPEndPoint) listener.LocalEndpoint).Port);
        Thread.Sleep(Timeout.Infinite);
    }

    // Port 0 takes a free one; the listener tells which.
    public static TcpListener Start(int port, string folder)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client, folder));
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Serve(TcpClient client, string folder)
    {
        using (client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            var request = reader.ReadLine();
            Console.WriteLine(request);
            var target = request.Split(' ')[1];
            int length = 0;
            for (string header; (header = reader.ReadLine()) != "";)
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15));
            var form = new char[length];
            for (int read = 0; read < length;) read += reader.Read(form, read, length - read);
            if (!target.StartsWith("/")) target = new Uri(target).PathAndQuery;
            var parts = target.Split(new[] { '?' }, 2);
            var path = Uri.UnescapeDataString(parts[0]).TrimStart('/');
            var query = new Dictionary<string, string>();
            foreach (var p in ((parts.Length > 1 ? parts[1] : "") + "&" + new string(form)).Split('&').Select(p => p.Split(new[] { '=' }, 2)))
                query[p[0]] = p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "";
            string status = "200 OK";
            byte[] body;
            if (path == "connexion.php")
                body = Encoding.UTF8.GetBytes(Connexion(query["pseudo"], query["mdp"]));
            else if (path == "creation.php")
                body = Encoding.UTF8.GetBytes(Creation(query["pseudo"], query["mdp"]));
            else if (path == "Enonce1.php")
                body = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Enonce1.txt"));
            else if (!path.Contains("..") && File.Exists(Path.Combine(folder, path)))
                body = File.ReadAllBytes(Path.Combine(folder, path));
            else
            {
                status = "404 Not Found";
                body = Encoding.UTF8.GetBytes(status);
            }
            var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }

    static string Connexion(string pseudo, string mdp)
    {
        lock (accounts)
            return accounts.TryGetValue(pseudo, out var password) && password == mdp ? "Connexion en cours..." : "Ce compte n'existe pas.";
    }

    static string Creation(string pseudo, string mdp)
    {
        lock (accounts)
        {
            if (accounts.ContainsKey(pseudo)) return "Ce pseudo existe déjà.";
            accounts[pseudo] = mdp;
            return "Compte créé.";
        }
    }
}
