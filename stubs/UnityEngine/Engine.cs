// Stand-in for the Unity engine: the player loop that Unity runs, driven by the host (the example or
// a test): Awake, Start, contacts, Update, coroutines and LateUpdate each frame, then destruction and
// scene loading. Unity is not on this machine; see README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1 / 60f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Builds the objects of the scene of that name; set by the host.</summary>
        public static Action<string> buildScene;
        public static int frameCount;
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static int pendingLevel = -1;

        internal static MethodInfo Method(Type type, string name, Type[] parameters) =>
            type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);

        /// <summary>Calls a script's method; an error in it is logged and the frame goes on, as in Unity.</summary>
        public static void Invoke(MonoBehaviour script, MethodInfo method, object[] arguments)
        {
            try
            {
                method.Invoke(script, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + method.Name + ": " + e.InnerException.Message);
            }
        }

        static void Call(MonoBehaviour script, string name, object argument = null)
        {
            var method = Method(script.GetType(), name, argument == null ? Type.EmptyTypes : new[] { argument.GetType() });
            if (method != null)
            {
                Invoke(script, method, argument == null ? null : new[] { argument });
            }
        }

        /// <summary>Sends a message to every script of the object, enabled or not, as Unity does for contacts.</summary>
        internal static void Send(GameObject target, string name, object argument)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, name, argument);
            }
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Running(MonoBehaviour script) =>
            script.started && script.enabled && script.gameObject.activeInHierarchy;

        /// <summary>Clears the saved preferences, the clock and the sound, as a new run of the game; Load then builds the first scene.</summary>
        public static void Reset()
        {
            destroyed.Clear();
            Input.pressed.Clear();
            PlayerPrefs.DeleteAll();
            pendingLevel = -1;
            frameCount = 0;
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Application.quit = false;
        }

        /// <summary>Loads the scene of that build index now: the old scene's objects go.</summary>
        public static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = Application.scenes[index];
            buildScene?.Invoke(Application.loadedLevelName);
        }

        /// <summary>Runs one frame of 1/60 s of unscaled time; a tap, if any, is handled after the scripts' Updates, as by Unity's event system.</summary>
        public static void Frame(Action tap = null)
        {
            frameCount++;
            Input.down.UnionWith(Input.pressed);
            Input.pressed.Clear();
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;

            foreach (var script in Live().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in Live().Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            Physics.Step();
            foreach (var script in Live().Where(Running))
            {
                Call(script, "Update");
            }
            tap?.Invoke();
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.gameObject.activeInHierarchy || !objects.Contains(routine.owner.gameObject))
                {
                    routines.Remove(routine);
                }
                // A millisecond's slack keeps the float clock's rounding from costing a whole frame.
                else if (routine.yieldedFrame < frameCount && routine.resumeAt <= Time.time + 0.001f)
                {
                    routine.Step();
                }
            }
            routines.RemoveAll(r => r.done);
            foreach (var script in Live().Where(Running))
            {
                Call(script, "LateUpdate");
            }
            Input.down.Clear();

            foreach (var obj in destroyed)
            {
                if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                }
                else if (obj is GameObject gameObject)
                {
                    objects.RemoveAll(o => o == gameObject || IsChildOf(o.transform, gameObject.transform));
                }
            }
            destroyed.Clear();
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                Load(level);
            }
        }

        static bool IsChildOf(Transform child, Transform parent) =>
            child.parent != null && (child.parent == parent || IsChildOf(child.parent, parent));
    }
}
