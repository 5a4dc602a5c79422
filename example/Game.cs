// The engine's part, driven by typed commands, one a line:
//   tap X Y                 a finger touches (X, Y) for one frame (phase Began) and lifts
//   hold S X Y [X Y ...]    those fingers stay down for S seconds
//   swipe X1 Y1 X2 Y2       a finger goes down at the first point and lifts at the second
//   tilt X                  the device's acceleration.x from now on
//   key NAME                a KeyCode (Escape, Home, Menu) held for one frame
//   type TEXT               the on-screen keyboard returns TEXT to the focused text field
//   wait S                  S seconds of frames with no input
//   show                    what the screen shows
// Points are screen pixels from the bottom-left corner of a 1280x720 screen.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Game
{
    public static void Boot(string level)
    {
        Host.Reset();
        Levels.Register();
        Host.LoadLevel(level);
    }

    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static Touch Finger(int id, float x, float y, TouchPhase phase, Vector2 delta = default) =>
        new Touch { fingerId = id, position = new Vector2(x, y), deltaPosition = delta, deltaTime = Host.FrameTime, phase = phase, tapCount = 1 };

    static void Frame(params Touch[] touches)
    {
        Input.SetTouches(touches);
        Host.Frame();
    }

    // Plays one command; gives back the text of "show", else null.
    public static string Execute(string line)
    {
        var p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0 || p[0].StartsWith("#")) return null;
        switch (p[0])
        {
            case "tap":
                Frame(Finger(0, F(p[1]), F(p[2]), TouchPhase.Began));
                Frame();
                break;
            case "hold":
                int frames = Math.Max(1, (int)Math.Round(F(p[1]) / Host.FrameTime));
                for (int i = 0; i < frames; i++)
                    Frame(Enumerable.Range(0, (p.Length - 2) / 2)
                        .Select(k => Finger(k, F(p[2 + 2 * k]), F(p[3 + 2 * k]), i == 0 ? TouchPhase.Began : TouchPhase.Stationary)).ToArray());
                Frame();
                break;
            case "swipe":
                float x1 = F(p[1]), y1 = F(p[2]), x2 = F(p[3]), y2 = F(p[4]);
                Frame(Finger(0, x1, y1, TouchPhase.Began));
                Frame(Finger(0, x2, y2, TouchPhase.Moved, new Vector2(x2 - x1, y2 - y1)));
                Frame(Finger(0, x2, y2, TouchPhase.Ended));
                Frame();
                break;
            case "tilt":
                Input.acceleration = new Vector3(F(p[1]), 0, 0);
                break;
            case "key":
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), p[1], true));
                Frame();
                break;
            case "type":
                GUI.TypeText(line.Trim().Length > 5 ? line.Trim().Substring(5) : "");
                Frame();
                break;
            case "wait":
                Host.Run(F(p[1]));
                break;
            case "show":
                return Show();
            default:
                Host.Output("unknown command: " + line);
                break;
        }
        return null;
    }

    public static string Show()
    {
        var sb = new StringBuilder();
        sb.AppendLine("scene " + Application.loadedLevelName);
        if (Host.SceneFrames == 0) return sb.ToString();
        foreach (var d in GUI.drawn) sb.AppendLine(d.ToString());
        var screen = new Rect(0, 0, Screen.width, Screen.height);
        foreach (var go in Host.SceneObjects().Where(g => g.activeInHierarchy))
        {
            var tex = go.GetComponent<GUITexture>();
            if (tex != null && tex.enabled)
            {
                var r = tex.screenRect;
                if (r.xMax > 0 && r.x < screen.width && r.yMax > 0 && r.y < screen.height && r.width > 0 && r.height > 0)
                    sb.AppendLine($"guitexture {go.name} {r} alpha {tex.color.a:0.##}");
            }
            var text = go.GetComponent<GUIText>();
            if (text != null && text.enabled)
                sb.AppendLine($"guitext {go.name} \"{text.text}\" at {text.pixelOffset}");
        }
        var cam = Camera.main;
        if (cam != null)
            foreach (var go in Host.SceneObjects().Where(g => g.activeInHierarchy))
            {
                var col = go.GetComponent<Collider>();
                if (col == null || !col.enabled || col is WheelCollider) continue;
                var s = cam.WorldToScreenPoint(col.bounds.center);
                if (s.z > 0 && screen.Contains(s)) sb.AppendLine($"object {go.name} at ({s.x:0}, {s.y:0})");
            }
        return sb.ToString();
    }
}
