// Stand-in for the iTween plug-in: a working tween replacement. Each tween is a component on its
// object that runs over frames from the value at its start (after its delay) to the target, on the
// named axes only, eased, and looped or ping-ponged until paused or stopped.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeOutSine, easeInBack, easeOutBack, easeOutBounce, easeOutElastic }

    public enum LoopType { none, loop, pingPong }

    enum Kind { move, scale, rotate, shake }

    static long created;
    static readonly System.Random shakeRandom = new System.Random(1);

    Kind kind;
    long order;
    Hashtable args;
    Vector3 from, to;
    readonly bool[] axes = new bool[3];
    bool local, running, paused, ended, forward = true;
    float delay, time, elapsed;
    EaseType ease;
    LoopType loop;

    /// <summary>Pairs of key and value; keys are taken in either case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.move, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.scale, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.rotate, args); }
    public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, Kind.shake, args); }

    /// <summary>Freezes all of the object's tweens, delayed ones too.</summary>
    public static void Pause(GameObject target) { foreach (iTween t in target.GetComponents<iTween>()) t.paused = true; }

    public static void Resume(GameObject target) { foreach (iTween t in target.GetComponents<iTween>()) t.paused = false; }

    /// <summary>Removes all of the object's tweens.</summary>
    public static void Stop(GameObject target) { foreach (iTween t in target.GetComponents<iTween>()) t.End(); }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.order = ++created;
        tween.args = args;
        tween.delay = tween.Number("delay", 0);
        // With no easetype the tween runs linear here, whereas iTween itself defaults to
        // easeOutExpo.
        tween.ease = tween.args["easetype"] is EaseType e ? e : EaseType.linear;
        tween.loop = tween.args["looptype"] is LoopType l ? l : LoopType.none;
        tween.local = tween.args["islocal"] is bool b && b;
        if (tween.delay <= 0) tween.Begin();
    }

    float Number(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    Vector3 Current
    {
        get
        {
            switch (kind)
            {
                case Kind.move: return local ? transform.localPosition : transform.position;
                case Kind.rotate: return local ? transform.localEulerAngles : transform.eulerAngles;
                default: return transform.localScale;
            }
        }
        set
        {
            switch (kind)
            {
                case Kind.move: if (local) transform.localPosition = value; else transform.position = value; break;
                case Kind.rotate: if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
                default: transform.localScale = value; break;
            }
        }
    }

    /// <summary>Takes its start value and takes over from the object's older tween of its kind.</summary>
    void Begin()
    {
        foreach (iTween other in gameObject.GetComponents<iTween>())
            if (other.kind == kind && other.order < order) other.End();
        running = true;
        from = Current;
        to = from;
        string whole = kind == Kind.move ? "position" : kind == Kind.scale ? "scale" : "";
        Vector3 target = args[whole] is Vector3 v ? v : kind == Kind.shake ? Vector3.zero : from;
        string[] names = { "x", "y", "z" };
        for (int axis = 0; axis < 3; axis++)
        {
            axes[axis] = args.ContainsKey(names[axis]) || args.ContainsKey(whole);
            if (args.ContainsKey(names[axis])) target[axis] = Convert.ToSingle(args[names[axis]]);
            if (axes[axis]) to[axis] = target[axis];
        }
        time = Number("time", 1);
        if (args.ContainsKey("speed"))
        {
            Vector3 d = to - from;
            time = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number("speed", 1);
        }
    }

    void End()
    {
        ended = true;
        Destroy(this);
    }

    void Update()
    {
        if (paused || ended) return;
        if (!running)
        {
            delay -= Time.deltaTime;
            if (delay <= 1e-5f) Begin();
            return;
        }
        elapsed += Time.deltaTime;
        bool finished = elapsed >= time - 1e-5f;
        float t = finished ? 1 : elapsed / time;
        Apply(forward ? t : 1 - t, finished);
        if (!finished) return;
        elapsed = 0;
        if (loop == LoopType.pingPong) forward = !forward;
        else if (loop == LoopType.none)
        {
            End();
            if (args["oncomplete"] is string message)
                (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
        }
    }

    void Apply(float t, bool finished)
    {
        Vector3 value = Current;
        for (int axis = 0; axis < 3; axis++)
        {
            if (!axes[axis]) continue;
            if (kind == Kind.shake)
                value[axis] = from[axis] + (finished ? 0 : to[axis] * (float)(shakeRandom.NextDouble() * 2 - 1));
            else
                value[axis] = from[axis] + (to[axis] - from[axis]) * Eased(t);
        }
        Current = value;
    }

    float Eased(float t)
    {
        const float s = 1.70158f;
        switch (ease)
        {
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return 1 - (1 - t) * (1 - t);
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
            case EaseType.easeOutBack: { float u = t - 1; return 1 + u * u * ((s + 1) * u + s); }
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f) return 7.5625f * t * t;
                if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            case EaseType.easeOutElastic:
                if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
            default: return t;
        }
    }
}
