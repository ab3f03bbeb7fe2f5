// Stand-in for Unity's immediate-mode GUI: every control drawn in a frame is recorded for the host, and a
// button answers the host's click.
namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;

        public static bool Button(Rect position, string text, GUIStyle style) { return Engine.Draw("Button", position, text, style); }

        public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Engine.Draw("RepeatButton", position, text, style); }

        public static void Box(Rect position, string text, GUIStyle style) { Engine.Draw("Box", position, text, style); }
    }

    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUISkin : Object { }

    public class Font : Object { }

    /// <summary>One control drawn in the last frame: its kind, style name, text and rectangle.</summary>
    public class DrawnControl
    {
        public string kind, style, text;
        public Rect rect;

        public override string ToString() { return kind + " " + style + " \"" + text + "\" " + rect; }
    }
}
