// Stand-in for the iTween tween library, which no registry serves: written from its callers, with
// only the members they use. Each tween is a component that sets its object's position, rotation
// or scale every frame, in game time, from where it stood to its target by the eased fraction of
// its time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutQuad, linear, easeOutBounce }

    public enum LoopType { none, loop, pingPong }

    string kind;
    Action<float> apply;
    float time;
    int frames;
    EaseType ease;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>Keys x, y and z, or path (the nodes to move through); what is not named keeps its value.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        Vector3 from = transform.position, to = Pick(args, from);
        if (args["path"] is Vector3[] path)
            Begin(target, "move", args, f => transform.position = Along(path, f), 0);
        else
            Begin(target, "move", args, f => transform.position = Vector3.Lerp(from, to, f), Vector3.Distance(from, to));
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        Vector3 from = transform.localScale, to = Pick(args, from);
        Begin(target, "scale", args, f => transform.localScale = Vector3.Lerp(from, to, f), Vector3.Distance(from, to));
    }

    /// <summary>z is an angle in degrees, reached the short way round.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        float from = target.transform.rotation.eulerAngles.z;
        float by = ((Number(args, "z", from) - from) % 360 + 540) % 360 - 180;
        Turn(target, "rotate", args, from, by);
    }

    /// <summary>z is a number of whole turns, so a looping spin goes round without a jump.</summary>
    public static void RotateBy(GameObject target, Hashtable args) =>
        Turn(target, "rotate", args, target.transform.rotation.eulerAngles.z, Number(args, "z", 0) * 360);

    /// <summary>Shakes the z rotation by up to z degrees about where it started, and returns there at the end.</summary>
    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        float from = transform.rotation.eulerAngles.z, amount = Number(args, "z", 0), time = Number(args, "time", 1);
        Begin(target, "shake", args,
            f => transform.rotation = Quaternion.Euler(0, 0, from + amount * (1 - f) * (float)Math.Sin(f * time * 8 * 2 * Math.PI)), 0);
    }

    /// <summary>Ends every tween on the object where it stands.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
            Destroy(tween);
    }

    static void Turn(GameObject target, string kind, Hashtable args, float from, float by)
    {
        var transform = target.transform;
        Begin(target, kind, args, f => transform.rotation = Quaternion.Euler(0, 0, from + by * f), Math.Abs(by));
    }

    /// <summary>A new tween replaces the one of the same kind that the object has running.</summary>
    static void Begin(GameObject target, string kind, Hashtable args, Action<float> apply, float distance)
    {
        foreach (var old in target.GetComponents<iTween>().Where(t => t.kind == kind))
            Destroy(old);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.apply = apply;
        tween.time = args.ContainsKey("speed") ? distance / Number(args, "speed", 1) : Number(args, "time", 1);
        tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.easeInOutQuad;
        tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
    }

    void Update()
    {
        float f = time > 0 ? ++frames * Time.deltaTime / time : 1;
        if (loop == LoopType.none && f >= 0.9999f)
        {
            apply(1);
            Destroy(this);
            return;
        }
        f = loop == LoopType.pingPong && (int)f % 2 == 1 ? 1 - f % 1 : f % 1;
        apply(Ease(f));
    }

    float Ease(float f)
    {
        switch (ease)
        {
            case EaseType.linear:
                return f;
            case EaseType.easeOutBounce:
                const float n = 7.5625f, d = 2.75f;
                if (f < 1 / d) return n * f * f;
                if (f < 2 / d) return n * (f -= 1.5f / d) * f + 0.75f;
                if (f < 2.5f / d) return n * (f -= 2.25f / d) * f + 0.9375f;
                return n * (f -= 2.625f / d) * f + 0.984375f;
            default:
                return f < 0.5f ? 2 * f * f : 1 - 2 * (1 - f) * (1 - f);
        }
    }

    static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    static Vector3 Pick(Hashtable args, Vector3 from) => new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));

    static Vector3 Along(Vector3[] nodes, float f)
    {
        float at = f * (nodes.Length - 1);
        int i = Math.Min((int)at, nodes.Length - 2);
        return Vector3.Lerp(nodes[i], nodes[i + 1], at - i);
    }
}

/// <summary>A named path of nodes laid in the scene; the cutter follows these along the cuts.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName) =>
        Engine.objects.SelectMany(o => o.GetComponents<iTweenPath>()).First(p => p.pathName == requestedName).nodes.ToArray();
}
