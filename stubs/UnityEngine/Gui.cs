// Stand-in for the engine's immediate GUI (GUI, GUILayout, GUIUtility, GUISkin, GUIStyle) and its
// screen elements (GUITexture, GUIText). Nothing is rendered: each frame's OnGUI calls are recorded
// (label texts and textures with their rects and rotation) for the host to print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter }

    public class Texture : Object
    {
        public int height = 64;
    }

    public class Texture2D : Texture { }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public float fixedHeight, fixedWidth;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle textField = new GUIStyle();
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }

    // One thing that a frame's OnGUI drew: a label's text, or a texture's name, with its rect in
    // GUI pixels (from the top-left corner) and the rotation that GUI.matrix gave it.
    public sealed class GuiDrawing
    {
        public string kind, text;
        public Rect rect;
        public float angle;
        public override string ToString() => $"{kind} \"{text}\" {rect}" + (Math.Abs(angle) > 0.01f ? $" rotated {angle:0.#}" : "");
    }

    public sealed class GUILayoutOption
    {
        internal readonly bool isWidth;
        internal readonly float value;
        internal GUILayoutOption(bool isWidth, float value) { this.isWidth = isWidth; this.value = value; }
    }

    public static class GUI
    {
        static GUISkin currentSkin;
        static readonly GUISkin defaultSkin = new GUISkin();
        public static readonly List<GuiDrawing> drawn = new List<GuiDrawing>();
        public static Matrix4x4 matrix = Matrix4x4.identity;
        // The field that a touch gave focus to, and the text that the on-screen keyboard returns.
        static Rect? focused;
        static string keyboardText;

        public static GUISkin skin { get => currentSkin ?? defaultSkin; set => currentSkin = value; }

        public static void TypeText(string text) => keyboardText = text;

        internal static void BeginFrame()
        {
            drawn.Clear();
            matrix = Matrix4x4.identity;
            currentSkin = null;
            GUILayout.BeginFrame();
        }

        internal static void Reset() { Loaded(); focused = null; keyboardText = null; }

        // A level load clears what the last scene drew and the scroll views it laid out.
        internal static void Loaded() { BeginFrame(); GUILayout.contents.Clear(); }

        static float Angle => (float)(Math.Atan2(matrix.m10, matrix.m00) * Mathf.Rad2Deg);

        internal static void Record(string kind, string text, Rect rect) =>
            drawn.Add(new GuiDrawing { kind = kind, text = text ?? "", rect = rect, angle = Angle });

        // Touch positions count from the bottom-left corner, GUI rects from the top-left.
        internal static IEnumerable<(Vector2 point, TouchPhase phase)> GuiTouches()
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                var t = Input.GetTouch(i);
                yield return (new Vector2(t.position.x, Screen.height - t.position.y), t.phase);
            }
        }

        public static void Label(Rect position, string text) => Record("label", text, position);
        public static void DrawTexture(Rect position, Texture image) => Record("texture", image?.name, position);

        public static string TextField(Rect position, string text, int maxLength)
        {
            foreach (var (p, phase) in GuiTouches())
                if (phase == TouchPhase.Began) focused = position.Contains(p) ? position : (Rect?)null;
            if (focused.HasValue && focused.Value.Equals(position) && keyboardText != null)
            {
                text = keyboardText;
                keyboardText = null;
            }
            if (text != null && text.Length > maxLength) text = text.Substring(0, maxLength);
            Record("field", text, position);
            return text;
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivot)
        {
            var t = Matrix4x4.Translate(new Vector3(pivot.x, pivot.y, 0));
            var r = Matrix4x4.Rotate(Quaternion.Euler(0, 0, angle));
            var back = Matrix4x4.Translate(new Vector3(-pivot.x, -pivot.y, 0));
            GUI.matrix = t * r * back * GUI.matrix;
        }
    }

    // A plain layout: areas and scroll views place their contents from their top-left corner,
    // horizontal groups put their elements side by side, vertical ones one under another.
    public static class GUILayout
    {
        const float LineHeight = 30;
        sealed class Group { public bool horizontal; public float x, y, width, lineHeight, top; public int view; public Rect? area; }
        static readonly Stack<Group> groups = new Stack<Group>();
        // The content height of each scroll view, in the order the frame before laid them out.
        internal static readonly Dictionary<int, float> contents = new Dictionary<int, float>();
        static int views;

        internal static void BeginFrame() { groups.Clear(); groups.Push(new Group { width = Screen.width }); views = 0; }

        static Group Top => groups.Count > 0 ? groups.Peek() : new Group();

        static Rect Next(float? width, float? height)
        {
            var g = Top;
            float w = width ?? g.width, h = height ?? LineHeight;
            var r = new Rect(g.x, g.y, w, h);
            if (g.horizontal) { g.x += w; g.lineHeight = Math.Max(g.lineHeight, h); }
            else g.y += h;
            return r;
        }

        static (float? w, float? h) Sizes(GUILayoutOption[] options)
        {
            float? w = null, h = null;
            foreach (var o in options) { if (o.isWidth) w = o.value; else h = o.value; }
            return (w, h);
        }

        public static GUILayoutOption Width(float w) => new GUILayoutOption(true, w);
        public static GUILayoutOption Height(float h) => new GUILayoutOption(false, h);

        public static void Space(float pixels)
        {
            if (Top.horizontal) Top.x += pixels; else Top.y += pixels;
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            var (w, h) = Sizes(options);
            GUI.Record("label", text, Next(w, h));
        }

        public static void Label(Texture image, params GUILayoutOption[] options)
        {
            var (w, h) = Sizes(options);
            GUI.Record("texture", image?.name, Next(w, h));
        }

        public static void BeginArea(Rect area) => groups.Push(new Group { x = area.x, y = area.y, width = area.width, area = area });
        public static void EndArea() { if (groups.Count > 1) groups.Pop(); }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
            var g = Top;
            groups.Push(new Group { horizontal = true, x = g.x, y = g.y, width = g.width, area = g.area });
        }

        public static void EndHorizontal()
        {
            if (groups.Count <= 1) return;
            var h = groups.Pop();
            var g = Top;
            float used = Math.Max(h.lineHeight, LineHeight);
            if (g.horizontal) g.x = h.x; else g.y += used;
        }

        // The position is kept between 0 and the content's height less the view's (0 while the
        // content fits), by the content that this view held in the frame before.
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
        {
            var (w, h) = Sizes(options);
            var g = Top;
            var area = new Rect(g.x, g.y, w ?? g.width, h ?? Screen.height);
            int view = views++;
            contents.TryGetValue(view, out float content);
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, content - area.height));
            groups.Push(new Group { x = g.x - scrollPosition.x, y = g.y - scrollPosition.y, top = g.y - scrollPosition.y, view = view, width = area.width, area = area });
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            if (groups.Count <= 1) return;
            var g = groups.Pop();
            contents[g.view] = g.y - g.top;
        }

        // The value follows a touch on the slider's own bar: the rect that the layout gives it, as
        // tall as the skin's slider style.
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
        {
            float height = GUI.skin.horizontalSlider.fixedHeight;
            var bar = Next(null, height > 0 ? height : (float?)null);
            foreach (var (p, _) in GUI.GuiTouches())
                if (bar.Contains(p) && bar.width > 0)
                    value = leftValue + Mathf.Clamp01((p.x - bar.x) / bar.width) * (rightValue - leftValue);
            GUI.Record("slider", value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), bar);
            return value;
        }
    }

    public class GUIElement : Behaviour
    {
        // The rect on screen, in pixels from the bottom-left corner: the transform's position and
        // scale count in parts of the screen, the pixel inset in pixels.
        internal Rect ScreenRect(Rect inset)
        {
            var p = transform.position;
            var s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            return new Rect(p.x * Screen.width - w / 2 + inset.x, p.y * Screen.height - h / 2 + inset.y, w + inset.width, h + inset.height);
        }
    }

    public sealed class GUITexture : GUIElement
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
        public Rect pixelInset;
        public Rect screenRect => ScreenRect(pixelInset);
        public bool HitTest(Vector3 screenPosition) => screenRect.Contains(screenPosition);
    }

    public sealed class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
    }
}
