// Stand-in for the Unity player's frame loop, for a host to drive: build settings, scene loads,
// frames at a fixed step of 1/60 s and pointer input on an object's collider.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal double due;
        internal Coroutine waitFor;
        internal bool done;
    }

    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        internal class Timer
        {
            internal MonoBehaviour owner;
            internal string methodName;
            internal double due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        internal static Action[] buildSettings = new Action[0];
        internal static int pendingLevel = -1;
        internal static double now;
        static long frame;
        static GameObject pressed, held;
        static bool releasing;

        /// <summary>Registers the scenes by build index: each action creates one scene's objects.</summary>
        public static void SetBuildSettings(params Action[] scenes) { buildSettings = scenes; }

        /// <summary>Every object of the scene, active or not.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>Unloads the scene and builds the one of that index at once, as the editor opens a scene.</summary>
        public static void LoadLevel(int index)
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            pressed = held = null;
            releasing = false;
            pendingLevel = -1;
            Application.loadedLevel = index;
            buildSettings[index]();
        }

        public static void Run(float seconds)
        {
            for (long last = frame + (long)Math.Round(seconds * 60); frame < last;) Step();
        }

        /// <summary>Presses the pointer on the object, at its position, from the next frame.</summary>
        public static void PointerDown(GameObject target)
        {
            pressed = target;
            Input.mousePosition = target.transform.position;
        }

        public static void PointerMove(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

        public static void PointerUp() { releasing = true; }

        public static void Step()
        {
            frame++;
            now = frame / 60.0;
            StartNew();
            Pointer();
            foreach (MonoBehaviour behaviour in Live())
                if (behaviour.enabled && behaviour.started) Lifecycle(behaviour, "Update");
            foreach (Timer timer in invokes.ToArray())
                if (timer.due <= now + 1e-6 && invokes.Remove(timer) && !timer.owner.destroyed)
                    timer.owner.Call(timer.methodName);
            // Unlike Unity, where deactivating an object stops its coroutines, a coroutine whose
            // object is inactive is only skipped here. It goes on once the object is active again.
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && !c.owner.destroyed && c.owner.gameObject.activeInHierarchy
                    && (c.waitFor != null ? c.waitFor.done : c.due <= now + 1e-6))
                    Resume(c);
            coroutines.RemoveAll(c => c.done);
            EndOfFrame();
        }

        static void StartNew()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour behaviour in Live())
                    if (!behaviour.started && behaviour.enabled)
                    {
                        behaviour.started = any = true;
                        Lifecycle(behaviour, "Start");
                    }
            }
        }

        static void Pointer()
        {
            if (pressed != null)
            {
                held = pressed;
                pressed = null;
                Mouse(held, "OnMouseDown");
            }
            else if (held != null) Mouse(held, "OnMouseDrag");
            if (releasing && held != null && pressed == null)
            {
                Mouse(held, "OnMouseUp");
                held = null;
            }
            releasing = false;
        }

        /// <summary>Only an active object with a collider gets pointer messages.</summary>
        static void Mouse(GameObject target, string message)
        {
            if (!target.activeInHierarchy || target.GetComponent<Collider2D>() == null) return;
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
                if (behaviour.enabled) Lifecycle(behaviour, message);
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
                        if (!behaviour.destroyed) live.Add(behaviour);
            return live;
        }

        static void Lifecycle(MonoBehaviour behaviour, string name)
        {
            if (!behaviour.destroyed && behaviour.gameObject.activeInHierarchy) behaviour.Call(name);
        }

        internal static Coroutine Start(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, methodName = methodName, routine = routine };
            coroutines.Add(c);
            Resume(c);
            return c;
        }

        /// <summary>Runs the coroutine to its next yield and sets when it goes on.</summary>
        static void Resume(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                c.done = true;
                return;
            }
            object wait = c.routine.Current;
            c.waitFor = wait as Coroutine;
            c.due = wait is WaitForSeconds seconds ? now + seconds.seconds : now + FrameTime / 2;
        }

        static void EndOfFrame()
        {
            foreach (Object obj in destroyQueue.ToArray())
            {
                if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                    component.destroyed = true;
                }
                else if (obj is GameObject go)
                {
                    objects.Remove(go);
                    go.destroyed = true;
                    foreach (Component c in go.components) c.destroyed = true;
                }
            }
            destroyQueue.Clear();
            if (pendingLevel >= 0) LoadLevel(pendingLevel);
        }
    }
}
