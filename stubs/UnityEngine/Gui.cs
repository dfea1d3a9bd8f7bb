// Stand-in of the Unity engine (not Unity's code): the immediate-mode GUI that src/ draws with.
// Nothing is rendered: each control is kept in Host.Drawn for the host to read. See README.md.
using System.Linq;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }

    public sealed class GUISkin
    {
        public GUIStyle label = new GUIStyle(), button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color contentColor = Color.white;

        static string Draw(string kind, Rect rect, string text)
        {
            Host.Drawn.Add(new Host.Control { kind = kind, rect = rect, text = text });
            return text;
        }

        public static void Box(Rect rect, string text, GUIStyle style = null) => Draw("Box", rect, text);

        public static void Label(Rect rect, string text, GUIStyle style = null) => Draw("Label", rect, text);

        public static bool Button(Rect rect, string text, GUIStyle style = null) => Draw("Button", rect, text) == Host.clicked;

        public static string TextField(Rect rect, string text) => Field("TextField", rect, text);

        public static string PasswordField(Rect rect, string password, char maskChar) => Field("PasswordField", rect, password);

        static string Field(string kind, Rect rect, string text)
        {
            int index = Host.Drawn.Count(c => c.kind.EndsWith("Field"));
            return Draw(kind, rect, Host.typed.TryGetValue(index, out var typed) ? typed : text);
        }
    }

    public sealed class GUIText : Behaviour
    {
        public string text = "";
    }
}
