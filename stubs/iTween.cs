// Stand-in for the iTween tweening library: real tweens, stepped each frame, each one an iTween
// component on its object. Only the calls, keys, easings and loops that the game uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Tweens move, scale or rotate an object through one iTween component added per call and stepped
/// each frame. Each tween waits out its delay before reading its start and target, so an earlier
/// tween can change what a later one starts from. It then eases progress along a straight line or a
/// path, and either loops, reverses for ping-pong or removes itself before sending the oncomplete
/// message.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeOutSine, easeOutElastic, easeInOutElastic }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate }

    Kind kind;
    Hashtable args;
    Vector3 from, to;
    Vector3[] path;
    float time, delay, elapsed;
    bool running, backward;

    /// <summary>Keys in any case: "easetype" and "easeType" are one key.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }

    /// <summary>Ends every tween on the object.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToList()) Destroy(tween);
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = Number(args, "delay", 0f);
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    Vector3 Current
    {
        get { return kind == Kind.Move ? transform.position : kind == Kind.Scale ? transform.localScale : transform.eulerAngles; }
        set
        {
            if (kind == Kind.Move) transform.position = value;
            else if (kind == Kind.Scale) transform.localScale = value;
            else transform.eulerAngles = value;
        }
    }

    /// <summary>Reads where to go once the delay has run: a whole vector, or x, y and z alone.</summary>
    void Begin()
    {
        running = true;
        from = Current;
        to = from;
        string whole = kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : "rotation";
        if (args.ContainsKey(whole)) to = (Vector3)args[whole];
        to = new Vector3(Number(args, "x", to.x), Number(args, "y", to.y), Number(args, "z", to.z));
        if (kind == Kind.Move && args.ContainsKey("path"))
            path = new[] { from }.Concat((Vector3[])args["path"]).ToArray();
        float length = path == null ? Vector3.Distance(from, to) : Length(path.Length - 1);
        time = args.ContainsKey("speed") ? length / Number(args, "speed", 1f) : Number(args, "time", 1f);
        Callback("onstart");
    }

    void Callback(string key)
    {
        if (!args.ContainsKey(key)) return;
        GameObject target = args.ContainsKey(key + "target") ? (GameObject)args[key + "target"] : gameObject;
        target.SendMessage((string)args[key], args.ContainsKey(key + "params") ? args[key + "params"] : null);
    }

    void Update()
    {
        if (!running)
        {
            delay -= Time.deltaTime;
            if (delay > 0f) return;
            Begin();
            if (destroyed) return;
        }
        elapsed += Time.deltaTime;
        float t = time <= 0f ? 1f : Math.Min(elapsed / time, 1f);
        Place(Ease(backward ? 1f - t : t));
        if (t < 1f) return;
        LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.none)
        {
            Destroy(this);
            Callback("oncomplete");
            return;
        }
        elapsed = 0f;
        if (loop == LoopType.pingPong) backward = !backward;
    }

    void Place(float eased)
    {
        if (path == null) { Current = from + (to - from) * eased; return; }
        float along = eased * Length(path.Length - 1);
        for (int i = 1; i < path.Length; i++)
        {
            float piece = Vector3.Distance(path[i - 1], path[i]);
            if (along <= piece || i == path.Length - 1)
            {
                Current = path[i - 1] + (path[i] - path[i - 1]) * (piece <= 0f ? 1f : Math.Min(along / piece, 1f));
                return;
            }
            along -= piece;
        }
    }

    float Length(int nodes)
    {
        float length = 0f;
        for (int i = 1; i <= nodes; i++) length += Vector3.Distance(path[i - 1], path[i]);
        return length;
    }

    float Ease(float t)
    {
        // With no easetype given this stub eases by easeOutQuad, unlike iTween, whose default is
        // easeOutExpo.
        EaseType ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutQuad;
        const double c3 = 2 * Math.PI / 3, c5 = 2 * Math.PI / 4.5;
        switch (ease)
        {
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return t * (2f - t);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutElastic:
                return t <= 0f || t >= 1f ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * c3) + 1);
            case EaseType.easeInOutElastic:
                if (t <= 0f || t >= 1f) return t;
                return t < 0.5f
                    ? (float)(-(Math.Pow(2, 20 * t - 10) * Math.Sin((20 * t - 11.125) * c5)) / 2)
                    : (float)(Math.Pow(2, -20 * t + 10) * Math.Sin((20 * t - 11.125) * c5) / 2 + 1);
            default: return t;
        }
    }
}

/// <summary>Stand-in for iTween's editor path: named nodes that a scene holds.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName)
    {
        // A name that no live object's path has makes First throw here, unlike iTween, which logs
        // and returns null.
        return GameObject.live.Select(g => g.GetComponent<iTweenPath>()).First(p => p != null && p.pathName == requestedName).nodes.ToArray();
    }
}
