// Stand-in for the Unity player's loop (see README, "Stand-ins"): holds the scene's objects and the
// registered scenes, and runs frames of a fixed length for the host that plays the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameLength = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();
        internal static readonly List<KeyValuePair<string, AsyncOperation>> toAdd = new List<KeyValuePair<string, AsyncOperation>>();
        internal static string toLoad;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Tuple<MonoBehaviour, IEnumerator, Func<bool>>> routines = new List<Tuple<MonoBehaviour, IEnumerator, Func<bool>>>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
        static int frame;
        static double clock;

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Start for what has not started, Update, the coroutines that are due, then the end of the
        // frame, where Destroy and scene loads take effect.
        public static void Frame()
        {
            frame++;
            clock += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started || !IsLive(behaviour)) continue;
                behaviour.started = true;
                IEnumerator routine = Call(behaviour, "Start") as IEnumerator;
                if (routine != null) Resume(behaviour, routine);
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && IsLive(behaviour)) Call(behaviour, "Update");
            }
            foreach (var routine in routines.ToArray())
            {
                if (!routine.Item3()) continue;
                routines.Remove(routine);
                Resume(routine.Item1, routine.Item2);
            }
            Input.pressed = null;
            EndOfFrame();
        }

        internal static IEnumerable<Component> Components()
        {
            return objects.SelectMany(gameObject => gameObject.components);
        }

        // Runs the routine up to its next yield, and keeps it until what it yielded is over: the next
        // frame, a WaitForSeconds of scaled time, or an AsyncOperation that is done.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            int since = frame;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            AsyncOperation operation = routine.Current as AsyncOperation;
            double end = clock + (wait == null ? 0 : wait.seconds) - 1e-6;
            routines.Add(Tuple.Create(owner, routine, (Func<bool>)(() => frame > since && clock >= end && (operation == null || operation.isDone))));
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Components().OfType<MonoBehaviour>().ToList();
        }

        static bool IsLive(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        // Found by name, private ones too and on base classes.
        static object Call(MonoBehaviour behaviour, string name)
        {
            Tuple<Type, string> key = Tuple.Create(behaviour.GetType(), name);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            return method == null ? null : method.Invoke(behaviour, null);
        }

        // The host calls it after a tap, which takes place at the end of the frame that has just run.
        public static void EndOfFrame()
        {
            foreach (GameObject gameObject in toDestroy.ToArray()) Remove(gameObject);
            toDestroy.Clear();
            if (toLoad != null)
            {
                foreach (GameObject gameObject in objects.ToArray()) Remove(gameObject);
                Application.loadedLevelName = toLoad;
                toLoad = null;
                scenes[Application.loadedLevelName]();
            }
            foreach (var load in toAdd.ToArray())
            {
                scenes[load.Key]();
                load.Value.isDone = true;
            }
            toAdd.Clear();
            routines.RemoveAll(routine => routine.Item1.destroyed);
        }

        // The object goes with its children, and the later indices among its parent's children shift down.
        static void Remove(GameObject gameObject)
        {
            gameObject.transform.parent = null;
            foreach (Transform child in gameObject.transform.children.ToArray()) Remove(child.gameObject);
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components) component.destroyed = true;
            objects.Remove(gameObject);
        }
    }
}
