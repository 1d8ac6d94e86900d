// A plain stand-in for the engine (Unity), not the engine: the immediate-mode GUI, textures and the
// resources folder, as far as the scripts in src/ and the example use them. What OnGUI draws is
// kept in EngineHost.Hud for the host to show.
using System;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
        public GUIStyle horizontalSlider { get; set; } = new GUIStyle();
        public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
    }

    public class GUIText : Behaviour
    {
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }

        // True when the mouse went down this frame inside position (GUI space: origin top-left).
        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            EngineHost.Hud.Add("button " + (string.IsNullOrEmpty(text) ? "" : text + " ") + position);
            var mouse = Input.mousePosition;
            return EngineHost.MouseHeld && !EngineHost.mouseBefore && position.Contains(new Vector3(mouse.x, Screen.height - mouse.y, 0));
        }

        public static void Label(Rect position, string text, GUIStyle style) => EngineHost.Hud.Add("label \"" + text + "\" " + position);

        public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));
            EngineHost.Hud.Add("texture " + image.name + " " + position);
        }
    }

    public static class Resources
    {
        // A texture is read from name.png in the resources folder; its size comes from the PNG header.
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = Path.Combine(EngineHost.ResourcesFolder, path + ".png");
            if (systemTypeInstance != typeof(Texture) || !File.Exists(file))
                return null;
            var header = new byte[24];
            using (var stream = File.OpenRead(file))
                stream.ReadExactly(header);
            int BigEndian(int at) => header[at] << 24 | header[at + 1] << 16 | header[at + 2] << 8 | header[at + 3];
            return new Texture { name = path, width = BigEndian(16), height = BigEndian(20) };
        }
    }
}
