// Stand-in for the Unity engine's services: PlayerPrefs in memory, Application, AsyncOperation,
// WaitForSeconds, QualitySettings, AudioListener and the Android Java bridge (no Java here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps saved values in a dictionary that lasts only as long as the process, unlike Unity's
    /// PlayerPrefs, which writes them to disk; the other classes hold fixed values or plain fields,
    /// and every Java call throws.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key) => saved.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => saved.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetFloat(string key, float value) => saved[key] = value;
        public static bool HasKey(string key) => saved.ContainsKey(key);
        public static void DeleteAll() => saved.Clear();
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        /// <summary>Set once the game has asked to quit.</summary>
        public static bool quitRequested;

        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string identifier => "com.example.game";

        /// <summary>
        /// Quit only sets this flag, where Unity closes the player.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
        }

        public static AsyncOperation LoadLevelAsync(int index) => EngineHost.BeginLoad(index);
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AndroidJavaObject
    {
        public void CallStatic(string methodName, params object[] args) => throw new NotSupportedException("no Java runtime here");
        public T CallStatic<T>(string methodName, params object[] args) => throw new NotSupportedException("no Java runtime here");
        public T GetStatic<T>(string fieldName) => throw new NotSupportedException("no Java runtime here");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) => throw new NotSupportedException("no Java runtime here");
    }
}
