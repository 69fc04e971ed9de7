// Stand-in for Unity's player loop, driven by the host: Start, Update, FixedUpdate, coroutines,
// deferred Destroy, Time, Input, Debug, Application, Resources and a ground-plane Physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, F1 = 282 }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("[Unity] " + message); }
        public static void LogWarning(object message) { Console.WriteLine("[Unity warning] " + message); }
        public static void LogError(object message) { Console.WriteLine("[Unity error] " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("[Unity exception] " + exception); }
        public static void LogException(Exception exception, Object context) { Console.WriteLine("[Unity exception] " + (context ? context.name + ": " : "") + exception); }
    }

    public static class Application
    {
        /// <summary>
        /// This stub only prints the URL, unlike Unity, which opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[Application] OpenURL " + url); }
    }

    public static class Resources
    {
        /// <summary>Every live object of the type, inactive and hidden ones included.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.Live.OfType<T>().Where(o => o).ToArray(); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal float waitUntil;
        internal bool done;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The frame loop the host drives: one call to Step is one frame of the given length.</summary>
    public static class EngineLoop
    {
        private static readonly List<Coroutine> routines = new List<Coroutine>();
        private static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();

        internal static void QueueDestroy(Object obj, float at) { destroys.Add((obj, at)); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            Advance(c);
            if (!c.done) routines.Add(c);
            return c;
        }

        /// <summary>Makes a new, empty game object a prefab asset: outside the scene, instantiated to be used.</summary>
        public static GameObject MakeAsset(GameObject go) { go.asset = true; return go; }

        /// <summary>Presses a key for the next frame only.</summary>
        public static void Press(KeyCode key) { Input.pressed.Add(key); }

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            // This stub has no time scale, so time and unscaledTime always advance by the same
            // step, unlike Unity, where time follows Time.timeScale.
            Time.time += seconds;
            Time.unscaledTime += seconds;
            // This stub adds the step length here and never reads the wall clock, unlike Unity,
            // which reports real elapsed time.
            Time.realtimeSinceStartup += seconds;
            MonoBehaviour[] behaviours = Object.Live.OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour b in behaviours)
                if (b && !b.started && b.isActiveAndEnabled && b.awoken) { b.started = true; Messages.Send(b, "Start"); }
            // FixedUpdate runs exactly once per Step, whatever its length, unlike Unity, which
            // runs it zero or more times per frame at a fixed interval.
            foreach (MonoBehaviour b in behaviours)
                if (b && b.started && b.isActiveAndEnabled) Messages.Send(b, "FixedUpdate");
            foreach (MonoBehaviour b in behaviours)
                if (b && b.started && b.isActiveAndEnabled) Messages.Send(b, "Update");
            foreach (Coroutine c in routines.ToArray())
                if (!c.done && Time.time >= c.waitUntil) Advance(c);
            routines.RemoveAll(c => c.done);
            foreach (var d in destroys.ToArray())
                if (Time.time >= d.at) { destroys.Remove(d); Object.DestroyImmediate(d.target); }
            Input.pressed.Clear();
        }

        /// <summary>Runs the routine to its next yield: null waits a frame, WaitForSeconds its seconds.</summary>
        private static void Advance(Coroutine c)
        {
            if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            try { c.done = !c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); c.done = true; return; }
            c.waitUntil = Time.time + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 1e-6f);
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The host's ground: the plane y = 0, with its collider.</summary>
        public static Collider Ground { get; set; }
        /// <summary>
        /// This stub can hit only the ground plane and ignores every other collider, and the hit
        /// carries only the collider, unlike Unity, which tests every collider and reports point,
        /// normal and distance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            if (!Ground) Ground = new GameObject("Ground").AddComponent<BoxCollider>();
            if (direction.y >= 0 || origin.y < 0) return false;
            float distance = origin.y / -direction.normalized.y;
            if (distance > maxDistance) return false;
            hit.collider = Ground;
            return true;
        }
    }
}
