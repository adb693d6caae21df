// Stand-in for the Unity engine's small types (UnityEngine): vectors, random numbers, time, logging,
// attributes, yield instructions, audio and collider components, and the Android bridge.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public struct Quaternion
    {
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        // max is exclusive
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

        // max is inclusive
        public static float Range(float min, float max) { return min + (float)(generator.NextDouble() * (max - min)); }
    }

    public static class Time
    {
        public static float time { get { return (float)Engine.now; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
    }

    public static class Application
    {
        // A host that must not end (a test) listens here instead.
        public static event Action quitting;

        public static void Quit()
        {
            if (quitting == null) Environment.Exit(0);
            quitting();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    // Reads the URL at once: a file (file:// or a path) or http(s).
    public sealed class WWW
    {
        public string text { get; }
        public string error { get; }

        public WWW(string url)
        {
            try
            {
                Uri uri = new Uri(url, UriKind.RelativeOrAbsolute);
                if (uri.IsAbsoluteUri && uri.Scheme.StartsWith("http"))
                {
                    using (HttpClient client = new HttpClient()) text = client.GetStringAsync(uri).GetAwaiter().GetResult();
                }
                else text = File.ReadAllText(uri.IsAbsoluteUri ? uri.LocalPath : url);
            }
            catch (Exception e) when (e is IOException || e is HttpRequestException || e is UnauthorizedAccessException || e is UriFormatException)
            {
                text = "";
                error = e.Message;
            }
        }
    }

    // The Android bridge: a plain stand-in that does nothing off Android.
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
        }
    }
}

namespace UnityEngine.UI
{
    // Only needed for the scripts' `using UnityEngine.UI;` lines.
    internal static class Namespace
    {
    }
}

namespace UnityEngine.Networking
{
    // Only needed for the scripts' `using UnityEngine.Networking;` lines.
    internal static class Namespace
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is replaced at the end of the frame by the builder registered with Engine.RegisterScene.
        public static void LoadSceneAsync(string sceneName)
        {
            Engine.RequestScene(sceneName);
        }
    }
}
