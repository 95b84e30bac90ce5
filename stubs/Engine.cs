// Stand-in for the Unity engine: the frame loop, input, GUI, level loading and logging. There is no renderer:
// what would be drawn or logged is written to standard output, a line each.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: the current scene and its frames.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        internal static IEnumerable<T> Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();

        /// <summary>
        /// Runs one frame: Start once before a script's first Update, then Update and OnGUI on the scripts of
        /// active objects. Input given for this frame is gone after it.
        /// </summary>
        public static void Frame()
        {
            var scripts = Active<MonoBehaviour>().ToArray();
            foreach (var script in scripts)
            {
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
                Send(script, "Update");
            }
            foreach (var script in scripts)
            {
                Send(script, "OnGUI");
            }
            Input.Clear();
        }

        /// <summary>
        /// Ends the current scene: its objects are gone.
        /// </summary>
        public static void Clear() => objects.Clear();

        internal static void Send(Component component, string methodName, object value = null)
        {
            var method = component is MonoBehaviour ? component.GetType().GetMethod(methodName) : null;
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public static class Input
    {
        private static bool released;

        private static KeyCode? held;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonUp(int button) => button == 0 && released;

        public static bool GetKey(KeyCode key) => held == key;

        /// <summary>
        /// Releases the left mouse button at the screen point, for the next frame only.
        /// </summary>
        public static void ReleaseMouse(Vector3 position)
        {
            released = true;
            mousePosition = position;
        }

        /// <summary>
        /// Holds the key for the next frame only.
        /// </summary>
        public static void HoldKey(KeyCode key) => held = key;

        internal static void Clear()
        {
            released = false;
            held = null;
        }
    }

    /// <summary>
    /// GUI rects share the mouse's coordinates.
    /// </summary>
    public static class GUI
    {
        public static void Box(Rect position, string text) => Console.WriteLine("Box " + text);

        /// <summary>
        /// True only in a frame in which the mouse was released inside the rect.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Console.WriteLine("Button " + text);
            return Input.GetMouseButtonUp(0) && position.Contains(Input.mousePosition);
        }

        public static bool Button(Rect position, Texture2D image) => Button(position, image?.name);

        public static void Label(Rect position, Texture2D image) => Console.WriteLine("Label " + image?.name);
    }

    /// <summary>
    /// There are no scene files: a loaded level starts empty.
    /// </summary>
    public static class Application
    {
        public static int loadedLevel = -1;

        public static string loadedLevelName;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = null;
            Console.WriteLine("Loads level " + index);
            Engine.Clear();
        }

        public static void LoadLevel(string name)
        {
            loadedLevel = -1;
            loadedLevelName = name;
            Console.WriteLine("Loads level named " + name);
            Engine.Clear();
        }
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;

        public const int SystemSetting = -2;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>
        /// Draws in the editor's scene view only, so here it does nothing.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 direction, Color color)
        {
        }
    }
}
