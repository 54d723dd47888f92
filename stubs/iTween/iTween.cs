// Stand-in for the iTween tweening plug-in: each call adds an iTween component that moves, scales,
// rotates or shakes its object frame by frame on the engine's clock. Every ease type runs linearly.
// Keys are read without regard to case and numbers of any type are taken as float.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic, easeOutBounce, easeOutSine }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, RotateAdd, Shake }

    static readonly System.Random shakeRandom = new System.Random(1);

    Kind kind;
    Hashtable args;
    bool begun;
    bool paused;
    bool stopped;
    bool backwards;
    float duration;
    float elapsed;
    Vector3 from;
    Vector3 to;

    /// <summary>Pairs of key and value; keys are kept in lower case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move);

    /// <summary>Puts the object at the given values at once and tweens it back to where it was.</summary>
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        var tween = Launch(target, args, Kind.Move);
        tween.begun = true;
        tween.to = tween.Current();
        tween.from = tween.Given(tween.to);
        tween.Apply(tween.from);
        tween.duration = tween.Duration();
    }

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale);

    /// <summary>Turns the shortest way to an angle equal to the given one.</summary>
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate);

    /// <summary>Turns by the given degrees, however many whole turns they hold.</summary>
    public static void RotateAdd(GameObject target, Hashtable args) => Launch(target, args, Kind.RotateAdd);

    /// <summary>Shakes the rotation by up to the given amounts, ending where it started.</summary>
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, Kind.Shake);

    public static void Pause(GameObject target) => ForEach(target, t => t.paused = true);

    public static void Resume(GameObject target) => ForEach(target, t => t.paused = false);

    public static void Stop(GameObject target) => ForEach(target, t =>
    {
        t.stopped = true;
        Destroy(t);
    });

    static void ForEach(GameObject target, Action<iTween> action)
    {
        foreach (var tween in target.components.OfType<iTween>().ToList())
        {
            action(tween);
        }
    }

    static iTween Launch(GameObject target, Hashtable args, Kind kind)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        return tween;
    }

    void Update()
    {
        if (paused || stopped)
        {
            return;
        }
        if (!begun)
        {
            begun = true;
            from = Current();
            to = Target();
            duration = Duration();
        }
        elapsed += Time.deltaTime;
        float progress = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
        Apply(At(backwards ? 1f - progress : progress));
        if (progress < 1f)
        {
            return;
        }
        elapsed = 0;
        var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.pingPong)
        {
            backwards = !backwards;
        }
        else if (loop == LoopType.none)
        {
            stopped = true;
            Destroy(this);
            if (args.ContainsKey("oncomplete"))
            {
                var target = args["oncompletetarget"] as GameObject ?? gameObject;
                target.SendMessage((string)args["oncomplete"]);
            }
        }
    }

    Vector3 At(float progress)
    {
        if (kind == Kind.Shake)
        {
            var amount = Given(Vector3.zero);
            float left = (1f - progress) * (float)(shakeRandom.NextDouble() * 2 - 1);
            return new Vector3(from.x + amount.x * left, from.y + amount.y * left, from.z + amount.z * left);
        }
        return Vector3.Lerp(from, to, progress);
    }

    Vector3 Target()
    {
        switch (kind)
        {
            case Kind.Shake: return from;
            case Kind.RotateAdd: return from + Given(Vector3.zero);
            case Kind.Rotate:
                var given = Given(from);
                return new Vector3(Nearest(from.x, given.x), Nearest(from.y, given.y), Nearest(from.z, given.z));
            default: return Given(from);
        }
    }

    /// <summary>The angle equal to the given one that lies at most half a turn from where it starts.</summary>
    static float Nearest(float from, float angle)
    {
        float turn = (angle - from) % 360f;
        return from + (turn > 180f ? turn - 360f : turn < -180f ? turn + 360f : turn);
    }

    float Duration()
    {
        if (args.ContainsKey("speed"))
        {
            var d = to - from;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number("speed");
        }
        return args.ContainsKey("time") ? Number("time") : 1f;
    }

    float Number(string key) => Convert.ToSingle(args[key]);

    bool IsLocal => args.ContainsKey("islocal") && (bool)args["islocal"];

    /// <summary>The value with what the arguments name put in its place.</summary>
    Vector3 Given(Vector3 value)
    {
        foreach (var key in new[] { "position", "scale" })
        {
            if (args.ContainsKey(key))
            {
                return (Vector3)args[key];
            }
        }
        if (args.ContainsKey("x")) value.x = Number("x");
        if (args.ContainsKey("y")) value.y = Number("y");
        if (args.ContainsKey("z")) value.z = Number("z");
        return value;
    }

    Vector3 Current()
    {
        switch (kind)
        {
            case Kind.Move: return IsLocal ? transform.localPosition : transform.position;
            case Kind.Scale: return transform.localScale;
            default: return transform.eulerAngles;
        }
    }

    /// <summary>Writes only the axes that the arguments name, so tweens of other axes are left alone.</summary>
    void Apply(Vector3 value)
    {
        var current = Current();
        if (!args.ContainsKey("position") && !args.ContainsKey("scale"))
        {
            if (!args.ContainsKey("x")) value.x = current.x;
            if (!args.ContainsKey("y")) value.y = current.y;
            if (!args.ContainsKey("z")) value.z = current.z;
        }
        switch (kind)
        {
            case Kind.Move:
                if (IsLocal) transform.localPosition = value; else transform.position = value;
                break;
            case Kind.Scale:
                transform.localScale = value;
                break;
            default:
                transform.eulerAngles = value;
                break;
        }
    }
}
