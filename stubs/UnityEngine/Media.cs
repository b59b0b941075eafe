// Stand-in of the Unity engine (not Unity itself): audio, animation, sprites, materials, the
// immediate-mode GUI and UnityEvent, keeping the state that a host or a test reads back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Material : Object { public Color color = Color.white; }

    public class AudioSource : Behaviour, ICloned
    {
        bool paused;
        public float volume = 1f;
        public float pitch = 1f;
        public bool isPlaying { get; private set; }
        public List<AudioClip> oneShots { get; private set; } = new List<AudioClip>();

        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
        public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
        void ICloned.Cloned() => oneShots = new List<AudioClip>();
    }

    public class Animation : Behaviour, ICloned
    {
        public List<string> played { get; private set; } = new List<string>();
        /// <summary>
        /// Only records the name and returns nothing. Unity's Animation.Play returns whether the
        /// clip could be played.
        /// </summary>
        public void Play(string animation) => played.Add(animation);
        void ICloned.Cloned() => played = new List<string>();
    }

    public class Animator : Behaviour, ICloned
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        void ICloned.Cloned() => bools = new Dictionary<string, bool>(bools);
    }

    public class GUIText : Behaviour
    {
        public string text;
        public Material material = new Material();
    }

    public class GUITexture : Behaviour
    {
        public Color color = Color.white;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { normal.textColor = other.normal.textColor; alignment = other.alignment; }
    }

    public class GUISkin { public GUIStyle label = new GUIStyle(); }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static Color color = Color.white;
        public static GUISkin skin { get; } = new GUISkin();
        /// <summary>The texts that GUI.Label would draw, in order.</summary>
        public static List<string> labels { get; } = new List<string>();

        /// <summary>
        /// Calls the window function once, right away, and returns the rectangle unchanged, drawing
        /// nothing. Unity draws the window and returns its rectangle after any drag.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            func(id);
            return clientRect;
        }

        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
        public static void DragWindow(Rect position) { }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        /// <summary>
        /// Accepts any name and returns true. Unity returns false when the mixer exposes no
        /// parameter of that name.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }

    public class AudioMixerSnapshot : Object { }
}

namespace UnityEngine.Events
{
    /// <summary>Each copy of an object gets its own events; a listener on an object inside the copy is re-pointed at its copy.</summary>
    public abstract class UnityEventBase
    {
        internal List<Delegate> listeners = new List<Delegate>();

        internal UnityEventBase Copy(Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.listeners = listeners.Select(l => l.Target is Object o && map.TryGetValue(o, out var mapped)
                ? Delegate.CreateDelegate(l.GetType(), mapped, l.Method) : l).ToList();
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(Action call) => listeners.Add(call);
        public void Invoke() { foreach (Action l in listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(Action<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (Action<T0> l in listeners.ToArray()) l(arg0); }
    }
}
