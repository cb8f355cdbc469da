// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: the scene and the player loop.
// This is the host's entry point: it builds GameObjects, then runs frames in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resumeAt;
            public int frame;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, double at)> doomed = new List<(Object, double)>();
        static int frameCount;
        internal static int? pendingLevel;

        /// <summary>For the host: builds a level's objects after Application.LoadLevel has cleared the scene.</summary>
        public static Action<int> LevelBuilder;

        /// <summary>For the host: set once a script has called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>A fresh, empty scene: time 0, no objects, no input, nothing pending.</summary>
        public static void NewScene()
        {
            scene.Clear();
            routines.Clear();
            doomed.Clear();
            pendingLevel = null;
            QuitRequested = false;
            LevelBuilder = null;
            Application.loadedLevel = 0;
            Time.now = Time.sinceLevelLoad = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Screen.SetResolution(800, 600, false);
            Input.Reset();
            GUI.BeginPass();
            GUI.EndFrame();
        }

        /// <summary>Takes a prefab (and its children) out of the scene, so it only serves as an original to clone.</summary>
        public static GameObject KeepOut(GameObject prefab)
        {
            scene.Remove(prefab);
            foreach (Transform child in prefab.transform.children)
                KeepOut(child.gameObject);
            return prefab;
        }

        /// <summary>Runs frames, each of the given real length, for the given count.</summary>
        public static void Frames(int count, float seconds = 0.02f)
        {
            for (int i = 0; i < count; i++)
                Frame(seconds);
        }

        /// <summary>One frame, in Unity's order.</summary>
        public static void Frame(float seconds = 0.02f)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.sinceLevelLoad += Time.deltaTime;
            foreach (Rigidbody body in Live().SelectMany(o => o.components.OfType<Rigidbody>()))
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;

            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts.Where(s => !s.awoken))
                Wake(script);
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && s.enabled && Alive(s)))
            {
                script.started = true;
                Call(script, "Start", null);
            }

            Each("Update");
            foreach (Routine routine in routines.ToList())
                if (!Alive(routine.owner))
                    routines.Remove(routine);
                else if (routine.frame < frameCount && Time.now >= routine.resumeAt)
                    Step(routine);
            Each("LateUpdate");
            GUI.BeginPass();
            Each("OnGUI");

            foreach (var entry in doomed.Where(d => d.at <= Time.now).ToList())
            {
                doomed.Remove(entry);
                Remove(entry.target);
            }
            if (pendingLevel.HasValue)
            {
                int level = pendingLevel.Value;
                pendingLevel = null;
                foreach (GameObject gone in scene.ToList())
                    Remove(gone);
                routines.Clear();
                doomed.Clear();
                Application.loadedLevel = level;
                Time.sinceLevelLoad = 0;
                LevelBuilder?.Invoke(level);
            }
            Input.EndFrame();
            GUI.EndFrame();
        }

        static IEnumerable<GameObject> Live()
        {
            return scene.Where(o => !o.destroyed && o.ActiveInHierarchy).ToList();
        }

        static List<MonoBehaviour> Scripts()
        {
            return Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Alive(MonoBehaviour script)
        {
            return !script.IsDestroyed && script.gameObject.ActiveInHierarchy && scene.Contains(script.gameObject);
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.started && script.enabled && Alive(script))
                    Call(script, message, null);
        }

        /// <summary>Awake, then Main (UnityScript's load-time code).</summary>
        static void Wake(MonoBehaviour script)
        {
            script.awoken = true;
            Call(script, "Awake", null);
            Call(script, "Main", null);
        }

        /// <summary>
        /// Calls a message by name, public or not; an IEnumerator result runs as a coroutine. An exception it throws
        /// is logged and the loop goes on, as in Unity.
        /// </summary>
        internal static void Call(MonoBehaviour script, string message, object argument)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            MethodInfo method = script.GetType().GetMethods(any).FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
            if (method is null)
                return;
            object[] arguments = method.GetParameters().Length == 1 ? new[] { argument } : null;
            object result;
            try
            {
                result = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
            catch (Exception error)
            {
                Debug.LogError(error);
                return;
            }
            if (result is IEnumerator steps)
                StartCoroutine(script, steps);
        }

        /// <summary>A coroutine runs to its first yield at once, then resumes after Update once its wait is over.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Step(new Routine { owner = owner, steps = steps });
        }

        /// <summary>Resumes a coroutine; one that throws is logged and ends.</summary>
        static void Step(Routine routine)
        {
            routines.Remove(routine);
            try
            {
                if (!routine.steps.MoveNext())
                    return;
            }
            catch (Exception error)
            {
                Debug.LogError(error);
                return;
            }
            routine.frame = frameCount;
            routine.resumeAt = Time.now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(routine);
        }

        internal static void ScheduleDestroy(Object target, float seconds)
        {
            doomed.Add((target, Time.now + seconds));
        }

        static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is Component component)
                component.owner.components.Remove(component);
            if (target is GameObject gameObject)
            {
                scene.Remove(gameObject);
                foreach (Component part in gameObject.components)
                    part.destroyed = true;
                foreach (Transform child in gameObject.transform.children.ToList())
                    Remove(child.gameObject);
            }
        }

        /// <summary>
        /// Clones the original's GameObject with its components and children into the scene at that place; the
        /// clone's scripts get Awake and Main at once and Start on the next frame.
        /// </summary>
        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = Clone(source, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour script in Hierarchy(copy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                Wake(script);
            if (original is GameObject)
                return copy;
            return copy.GetComponent(original.GetType());
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(parent is null ? source.name + "(Clone)" : source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.active = source.active;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.parent = parent;
            foreach (Component part in source.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)part.Copy();
                clone.owner = copy;
                if (clone is MonoBehaviour script)
                    script.awoken = script.started = false;
                copy.components.Add(clone);
            }
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, copy.transform);
            return copy;
        }

        static IEnumerable<GameObject> Hierarchy(GameObject root)
        {
            return new[] { root }.Concat(root.transform.children.SelectMany(c => Hierarchy(c.gameObject)));
        }
    }
}
