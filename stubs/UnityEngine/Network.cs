// Stand-in of the Unity engine (not Unity's code): the network on this peer alone (no other peers
// are simulated), and WWW, a real HTTP GET (or POST of a WWWForm) through the http_proxy setting.
// See README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum NetworkPeerType { Disconnected, Server, Client }

    public enum RPCMode { All }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RPCAttribute : Attribute { }

    public static class Network
    {
        public static NetworkPeerType peerType;

        public static void Disconnect() => peerType = NetworkPeerType.Disconnected;

        // A copy of the prefab's object, named NAME(Clone), at that place in the scene.
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            var original = prefab as GameObject ?? ((Component) prefab).gameObject;
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public sealed class NetworkView : Behaviour
    {
        // Calls the [RPC] methods of that name on this object: this peer's part of a call to all.
        public void RPC(string name, RPCMode mode, params object[] args)
        {
            foreach (var c in gameObject.components.ToArray()) c.Call(name, args, true);
        }
    }

    public sealed class WWW
    {
        volatile bool done;
        byte[] data = new byte[0];
        string failure = "";
        MovieTexture movieTexture;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            var request = (HttpWebRequest) WebRequest.Create(url);
            var proxy = Environment.GetEnvironmentVariable("http_proxy");
            request.Proxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy);
            Task.Run(() =>
            {
                try
                {
                    if (form != null)
                    {
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ServicePoint.Expect100Continue = false;
                        using (var body = request.GetRequestStream()) body.Write(form.data, 0, form.data.Length);
                    }
                    using (var response = request.GetResponse())
                    using (var body = new MemoryStream())
                    {
                        response.GetResponseStream().CopyTo(body);
                        data = body.ToArray();
                    }
                }
                catch (Exception e) { failure = e.Message; }
                done = true;
            });
        }

        public bool isDone => done;
        public byte[] bytes => data;
        public string text => Encoding.UTF8.GetString(data);
        public string error => failure;
        public MovieTexture movie => movieTexture ?? (movieTexture = new MovieTexture(this));

        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
    }

    // The fields of a POST, url-encoded.
    public sealed class WWWForm
    {
        readonly List<string> fields = new List<string>();

        public void AddField(string fieldName, string value) => fields.Add(WWW.EscapeURL(fieldName) + "=" + WWW.EscapeURL(value));

        public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", fields));
    }
}
