// The engine's part, driven by typed commands, one a line:
//   tap X Y                 a finger touches (X, Y) for one frame (phase Began) and lifts
//   hold S X Y [X Y ...]    those fingers stay down for S seconds; they lift in the next frame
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
        held = false;
        Levels.Register();
        Host.LoadLevel(level);
    }

    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static Touch Finger(int id, float x, float y, TouchPhase phase, Vector2 delta = default) =>
        new Touch { fingerId = id, position = new Vector2(x, y), deltaPosition = delta, deltaTime = Host.FrameTime, phase = phase, tapCount = 1 };

    // Fingers that a hold left down: the next frame that a command runs lifts them first.
    static bool held;

    static void Lift()
    {
        if (held) { held = false; Host.Frame(); }
    }

    static void Frame(params Touch[] touches)
    {
        Lift();
        Input.SetTouches(touches);
        Host.Frame();
    }

    // Plays one command; gives back the text of "show", else null. A command that can't be read
    // is told and skipped.
    public static string Execute(string line)
    {
        var p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0 || p[0].StartsWith("#")) return null;
        try { return Play(p, line); }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            Host.Output("bad command: " + line);
            return null;
        }
    }

    static string Play(string[] p, string line)
    {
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
                held = true;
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
                var key = (KeyCode)Enum.Parse(typeof(KeyCode), p[1], true);
                if (!Enum.IsDefined(typeof(KeyCode), key)) throw new FormatException();
                Lift();
                Input.SetKey(key);
                Frame();
                break;
            case "type":
                Lift();
                GUI.TypeText(line.Trim().Length > 5 ? line.Trim().Substring(5) : "");
                Frame();
                break;
            case "wait":
                float seconds = F(p[1]);
                Lift();
                Host.Run(seconds);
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
        var live = Host.SceneObjects().Where(g => g.activeInHierarchy).ToList();
        foreach (var go in live)
        {
            var tex = go.GetComponent<GUITexture>();
            if (tex != null && tex.enabled)
            {
                var r = tex.screenRect;
                var c = tex.color;
                if (r.xMax > 0 && r.x < screen.width && r.yMax > 0 && r.y < screen.height && r.width > 0 && r.height > 0)
                    sb.AppendLine($"guitexture {go.name} {r} alpha {c.a:0.##} color ({c.r:0.##}, {c.g:0.##}, {c.b:0.##})");
            }
            var text = go.GetComponent<GUIText>();
            if (text != null && text.enabled)
                sb.AppendLine($"guitext {go.name} \"{text.text}\" at {text.pixelOffset}");
        }
        // What the speaker plays.
        foreach (var go in live)
            foreach (var a in go.GetComponents<AudioSource>())
                if (a.enabled && a.isPlaying)
                    sb.AppendLine($"sound {go.name} {a.clip?.name} {(a.loop ? "loop" : "once")}{(a.mute ? " muted" : "")} pitch {a.pitch:0.##}");
        sb.AppendLine($"listener volume {AudioListener.volume:0.##} time scale {Time.timeScale:0.##}");
        // What the main camera sees: colliders, renderers and particle systems in front of it.
        var cam = Camera.main;
        if (cam != null)
            foreach (var go in live)
            {
                var col = go.GetComponent<Collider>();
                var ren = go.GetComponent<Renderer>();
                var particles = go.GetComponent<ParticleSystem>();
                bool solid = col != null && col.enabled && !(col is WheelCollider);
                if (!solid && (ren == null || !ren.enabled) && particles == null) continue;
                var s = cam.WorldToScreenPoint(solid ? col.bounds.center : go.transform.position);
                if (s.z <= 0 || !screen.Contains(s)) continue;
                var scale = go.transform.lossyScale;
                sb.AppendLine($"object {go.name} at ({s.x:0}, {s.y:0})" + (particles != null ? " particles " + particles.startColor : "")
                              + (scale != Vector3.one ? " scale " + scale : ""));
            }
        foreach (var other in Camera.allCameras)
            if (other != cam) sb.AppendLine("camera " + other.name);
        return sb.ToString();
    }
}
