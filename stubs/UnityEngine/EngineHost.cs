// The host's side of the engine stand-in (not Unity's API): it runs frames, keeps game time,
// Invokes and coroutines, taps keys and swaps scenes, as the engine's player loop does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        class Timer { public float at; public Object owner; public Action act; }
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public float wakeAt; public AsyncOperation op; }

        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static AsyncOperation loading;
        static int loadingIndex;
        static int frame;
        internal static float now;

        /// <summary>Runs one frame: scene loading, Awake and Start of new objects, Update, Invokes, coroutines.</summary>
        public static void Frame(float seconds = 1f / 60)
        {
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            if (loading != null) AdvanceLoad(seconds);

            MonoBehaviour[] live = GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour c in live.Where(c => !c.awoken))
            {
                if (!Running(c, false)) continue;
                c.awoken = true;
                c.Call("Awake");
            }
            foreach (MonoBehaviour c in live.Where(c => c.awoken && !c.started))
            {
                if (!Running(c, true)) continue;
                c.started = true;
                c.Call("Start");
            }
            foreach (MonoBehaviour c in live.Where(c => c.started))
            {
                if (Running(c, true)) c.Call("Update");
            }
            foreach (Timer t in timers.Where(t => t.at <= now).ToArray())
            {
                timers.Remove(t);
                if (t.owner == null || t.owner) t.act();
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner) routines.Remove(r);
                else if (frame > r.frame && now >= r.wakeAt && (r.op == null || r.op.isDone)) Step(r);
            }
        }

        /// <summary>Runs frames of the given length until that many seconds of game time have passed.</summary>
        public static void Run(float seconds, float frameSeconds = 1f / 60)
        {
            for (int n = (int)Math.Ceiling(seconds / frameSeconds - 0.001); n > 0; n--) Frame(frameSeconds);
        }

        /// <summary>The key goes down in one frame and up in the next.</summary>
        public static void TapKey(KeyCode key)
        {
            Input.down.Add(key);
            Frame();
            Input.down.Clear();
            Input.up.Add(key);
            Frame();
            Input.up.Clear();
        }

        /// <summary>Destroys every object of the current scene, with its Invokes and coroutines.</summary>
        public static void NewScene()
        {
            foreach (GameObject o in GameObject.all.ToArray()) Object.Destroy(o);
            timers.Clear();
            routines.Clear();
            loading = null;
        }

        /// <summary>Starts the scene of that build index at once, as the player does with scene 0.</summary>
        public static void LoadScene(int buildIndex)
        {
            NewScene();
            SceneList.Scenes[buildIndex]();
        }

        /// <summary>Takes the object and its children out of the scene: a prefab asset that Instantiate copies.</summary>
        public static T AsPrefab<T>(T root) where T : Component
        {
            foreach (Transform t in root.GetComponentsInChildren<Transform>()) GameObject.all.Remove(t.gameObject);
            return root;
        }

        internal static AsyncOperation BeginLoad(int buildIndex)
        {
            loadingIndex = buildIndex;
            return loading = new AsyncOperation();
        }

        // The progress rises over half a second; the frame after it reaches 1 the scene is swapped.
        static void AdvanceLoad(float seconds)
        {
            if (loading.progress < 1)
            {
                loading.progress = Math.Min(1f, loading.progress + seconds * 2);
                return;
            }
            AsyncOperation done = loading;
            LoadScene(loadingIndex);
            done.isDone = true;
        }

        internal static void Later(float seconds, Object owner, Action act)
        {
            timers.Add(new Timer { at = now + seconds, owner = owner, act = act });
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.wakeAt = r.steps.Current is WaitForSeconds w ? now + w.seconds : 0;
            r.op = r.steps.Current as AsyncOperation;
        }

        static bool Running(Behaviour c, bool needEnabled)
        {
            return c && c.gameObject.activeInHierarchy && (c.enabled || !needEnabled);
        }
    }
}
