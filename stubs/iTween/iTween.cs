// Replacement for the iTween tween library: each tween is an iTween component on the tweened
// object that moves linearly from its start to its end over the given time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutCubic }

    float time, elapsed;
    Action<float> apply;
    string oncomplete;

    /// <summary>Pairs of key and value; keys are read in any letter case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Sends each frame's value to onupdate (an int when from is an int), then calls oncomplete.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        object from = args["from"];
        float start = Convert.ToSingle(from), end = Convert.ToSingle(args["to"]);
        string onupdate = args["onupdate"] as string;
        Begin(target, Convert.ToSingle(args["time"]), args["oncomplete"] as string, t =>
        {
            float v = start + (end - start) * t;
            if (onupdate != null) target.SendMessage(onupdate, from is int ? (object)(int)Math.Round(v) : v);
        });
    }

    public static void ColorFrom(GameObject target, Color color, float time)
    {
        Material material = target.GetComponent<Renderer>().material;
        Color end = material.color;
        material.color = color;
        Begin(target, time, null, t => material.color = Color.Lerp(color, end, t));
    }

    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Vector3 end = target.transform.localScale;
        target.transform.localScale = scale;
        Begin(target, time, null, t => target.transform.localScale = Vector3.Lerp(scale, end, t));
    }

    /// <summary>Ends the object's tweens where they stand, without oncomplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween);
    }

    static void Begin(GameObject target, float time, string oncomplete, Action<float> apply)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.time = time;
        tween.oncomplete = oncomplete;
        tween.apply = apply;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = elapsed >= time ? 1f : elapsed / time;
        apply(t);
        if (t < 1f) return;
        Destroy(this);
        if (oncomplete != null) gameObject.SendMessage(oncomplete);
    }
}
