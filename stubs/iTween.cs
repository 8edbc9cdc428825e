// Replacement of the iTween animation library: Hash, MoveTo and FadeTo only. A tween is a
// component on its target that moves (or fades) it frame by frame, linearly, over "time" seconds.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable args;
    bool fade;
    float elapsed, delay, duration;
    Vector3 from;
    float fromAlpha;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Begin(target, args, false);
    public static void FadeTo(GameObject target, Hashtable args) => Begin(target, args, true);

    static void Begin(GameObject target, Hashtable args, bool fade)
    {
        var t = target.AddComponent<iTween>();
        t.args = args;
        t.fade = fade;
        t.duration = Number(args, "time", 1f);
        t.delay = Number(args, "delay", 0f);
        t.from = target.transform.position;
        t.fromAlpha = Alpha(target);
    }

    static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    static float Alpha(GameObject go) => go.GetComponent<SpriteRenderer>().color.a;

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        // Progress is linear and any easetype in args is ignored, unlike iTween, whose default
        // easing is easeOutExpo.
        float k = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
        if (fade)
        {
            float a = fromAlpha + (Number(args, "a", 0f) - fromAlpha) * k;
            var sr = gameObject.GetComponent<SpriteRenderer>();
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, a);
            var tm = gameObject.GetComponent<TextMesh>();
            tm.color = new Color(tm.color.r, tm.color.g, tm.color.b, a);
        }
        else
        {
            var to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
            transform.position = from + (to - from) * k;
        }
        if (k < 1) return;
        Destroy(this);
        if (args["oncomplete"] is string method)
        {
            var target = args["oncompletetarget"] as GameObject ?? gameObject;
            foreach (var mb in target.components.ToArray())
                if (mb is MonoBehaviour b && Engine.HasMethod(b, method)) Engine.Send(b, method);
        }
    }
}
