// A stand-in for the game engine, which is not on these machines: sound and stored settings. It
// plays nothing: it records each play, for the host to print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        /// <summary>For the host: each source that started a play, in order.</summary>
        public static readonly List<AudioSource> played = new List<AudioSource>();

        public void Play()
        {
            if (clip) played.Add(this);
        }

        void Awake()
        {
            if (playOnAwake) Play();
        }
    }

    /// <summary>Kept in a small text file, a key=value a line, so the scores outlive a run; its path from PLAYERPREFS_FILE.</summary>
    public static class PlayerPrefs
    {
        static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
        static Dictionary<string, int> prefs;

        /// <summary>For the host: every key stored, in order.</summary>
        public static IEnumerable<string> keys => Prefs.Keys.OrderBy(k => k, StringComparer.Ordinal);

        static Dictionary<string, int> Prefs => prefs ??= File.Exists(path)
            ? File.ReadLines(path).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Prefs.TryGetValue(key, out int value) ? value : 0;

        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(path, Prefs.Select(p => p.Key + "=" + p.Value));
    }
}
