// Stand-in for the engine's sound, rendering and web types, as plain data: an AudioSource remembers
// what it played, renderers and materials keep their values, and WWW makes a real HTTP POST of its
// form through the machine's proxy setting (http_proxy), giving empty text and an error when the
// request fails.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public enum AudioRolloffMode { Custom }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute, playOnAwake = true;
        public float pitch = 1, volume = 1;
        public AudioRolloffMode rolloffMode;
        public bool isPlaying { get; private set; }
        public List<AudioClip> played = new List<AudioClip>();

        public void Play() { isPlaying = true; played.Add(clip); }
        public void PlayOneShot(AudioClip c) => played.Add(c);
        public void PlayOneShot(AudioClip c, float volumeScale) => played.Add(c);
        internal override void Cloned() { played = new List<AudioClip>(); isPlaying = false; }
        // As its object wakes or comes back on, a source set to play on awake plays its clip.
        internal void Woken() { if (playOnAwake && clip != null && enabled && !isPlaying) Play(); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Material() { }
        public Material(Material source) { color = source.color; name = source.name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material own;
        public Material sharedMaterial;
        // Reading the material gives this renderer its own copy, as the engine does.
        public Material material
        {
            get
            {
                if (own == null) own = sharedMaterial != null ? new Material(sharedMaterial) : new Material();
                return own;
            }
            set { own = value; sharedMaterial = value; }
        }
        internal override void Cloned() { own = own != null ? new Material(own) : null; }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public static class GL
    {
        public static bool revertBackfacing { get; private set; }
        public static void SetRevertBackfacing(bool revert) => revertBackfacing = revert;
    }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int value) => AddField(fieldName, value.ToString());
    }

    public sealed class WWW
    {
        static readonly Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
        readonly Task<(string text, string error)> request;

        public WWW(string url, WWWForm form)
        {
            request = Send(url, form);
        }

        // One client for each proxy setting that the process has had.
        static HttpClient Client()
        {
            var proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY") ?? "";
            lock (clients)
            {
                if (!clients.TryGetValue(proxy, out var client))
                {
                    var handler = new HttpClientHandler { UseProxy = proxy != "" };
                    if (proxy != "") handler.Proxy = new WebProxy(proxy);
                    clients[proxy] = client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(15) };
                }
                return client;
            }
        }

        // The page's text, or an empty text and what went wrong.
        static async Task<(string, string)> Send(string url, WWWForm form)
        {
            try
            {
                using (var response = await Client().PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false))
                    return response.IsSuccessStatusCode ? (await response.Content.ReadAsStringAsync().ConfigureAwait(false), null)
                                                         : ("", (int)response.StatusCode + " " + response.ReasonPhrase);
            }
            catch (Exception e) { return ("", e.Message); }
        }

        public bool isDone => request.IsCompleted;
        public string text => request.IsCompleted ? request.Result.text : "";
        public string error => request.IsCompleted ? request.Result.error : null;
        internal void Wait() => request.Wait(TimeSpan.FromSeconds(20));
    }
}
