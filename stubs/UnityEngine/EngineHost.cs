// A plain stand-in for the engine (Unity), not the engine: what the engine itself does for a game
// (the frame loop, the screen size, the input devices, the resources folder, the prefs file and
// level requests), for the example and the tests to drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        // Game time that one frame moves on, times Time.timeScale.
        public const float Step = 0.02f;

        public static string ResourcesFolder;
        public static string PrefsPath;
        public static int LoadedLevel;
        public static int? LevelRequested;

        // The input devices as they are in the coming frame; mouse origin at the bottom-left.
        public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
        public static bool MouseHeld;
        public static Vector3 MousePosition;

        // What the last OnGUI drew, and every line of what a player would see or hear.
        public static readonly List<string> Hud = new List<string>();
        public static readonly List<string> Lines = new List<string>();
        public static Action<string> Output = Console.WriteLine;

        public static IReadOnlyList<GameObject> Objects => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
        internal static bool mouseBefore;
        internal static double now;
        internal static float timeScale = 1;

        static readonly List<Pending> pending = new List<Pending>();
        static readonly List<(GameObject target, double due)> doomed = new List<(GameObject, double)>();
        static long frame;

        class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public long frame;
        }

        public static void Start(int width, int height, string resourcesFolder, string prefsPath)
        {
            Screen.width = width;
            Screen.height = height;
            ResourcesFolder = resourcesFolder;
            PrefsPath = prefsPath;
            PlayerPrefs.Forget();
            now = frame = 0;
            timeScale = AudioListener.level = 1;
            KeysHeld.Clear();
            keysBefore.Clear();
            MouseHeld = mouseBefore = false;
            Lines.Clear();
            ClearScene();
        }

        // Before a level is loaded: every object goes, with what is pending on them.
        public static void ClearScene()
        {
            objects.Clear();
            pending.Clear();
            doomed.Clear();
            Hud.Clear();
            LevelRequested = null;
        }

        public static void Stop() => PlayerPrefs.Save();

        public static void Frame()
        {
            foreach (var script in Scripts().Where(s => !s.started).ToList())
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in Scripts().Where(s => s.started).ToList())
                Send(script, "Update");
            foreach (var item in pending.ToList().Where(p => p.due <= now && p.frame < frame))
            {
                pending.Remove(item);
                if (item.owner.gameObject.destroyed)
                    continue;
                if (item.routine == null)
                    Send(item.owner, item.method);
                else
                {
                    try
                    {
                        Resume(item.owner, item.routine);
                    }
                    catch (Exception e)
                    {
                        Report(e, item.owner, "coroutine");
                    }
                }
            }
            Hud.Clear();
            foreach (var script in Scripts().Where(s => s.started).ToList())
                Send(script, "OnGUI");
            foreach (var item in doomed.Where(d => d.due <= now).ToList())
            {
                doomed.Remove(item);
                Remove(item.target, true);
            }
            frame++;
            now += Step * timeScale;
            keysBefore = new HashSet<KeyCode>(KeysHeld);
            mouseBefore = MouseHeld;
        }

        internal static void Say(string line)
        {
            Lines.Add(line);
            Output?.Invoke(line);
        }

        internal static void Doom(GameObject target, float delay) => doomed.Add((target, now + delay));

        internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay) =>
            pending.Add(new Pending { owner = owner, method = method, routine = routine, due = now + delay, frame = frame });

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Schedule(owner, null, routine, (routine.Current as WaitForSeconds)?.seconds ?? 0);
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled);

        // Message methods are found by name, private or public, as the engine does; an exception in
        // one is reported on a line and the frame goes on.
        static void Send(MonoBehaviour script, string message)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, script, message);
            }
        }

        static void Report(Exception e, MonoBehaviour script, string where) =>
            Say("error: " + e.GetType().Name + " in " + script.GetType().Name + "." + where + ": " + e.Message);

        static void Remove(GameObject target, bool announce)
        {
            if (target.destroyed)
                return;
            target.destroyed = true;
            objects.Remove(target);
            foreach (var child in target.transform.children.ToList())
                Remove(child.gameObject, false);
            target.transform.parent = null;
            if (announce)
                Say("destroyed: " + target.name);
        }
    }
}
