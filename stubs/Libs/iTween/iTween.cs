// Stand-in for the iTween library: MoveTo adds an iTween component that moves its object over
// "time" seconds of the engine stand-in's frames, with the named ease, then calls the method named
// by "oncomplete" on the object's components (as SendMessage would) and removes itself.
using System.Collections;
using System.Reflection;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutQuad,
        easeOutBack,
    }

    Vector3 from;
    Vector3 to;
    float time;
    float elapsed;
    EaseType easeType;
    bool isLocal;
    string onComplete;
    GameObject onCompleteTarget;

    // Pairs of key and value: Hash("position", p, "time", 0.2f) -> {position: p, time: 0.2f}.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    // Keys: "position" (Vector3), "time" (seconds), "easetype" (EaseType), "islocal" (bool, moves
    // localPosition), "oncomplete" (method name), "oncompletetarget" (the object whose components
    // get that call; the moved object when not given). A newer move replaces one still running.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>()) Destroy(old);
        iTween tween = target.AddComponent<iTween>();
        tween.isLocal = args["islocal"] is bool local && local;
        tween.from = tween.isLocal ? target.transform.localPosition : target.transform.position;
        tween.to = args["position"] is Vector3 pos ? pos : tween.from;
        tween.time = args["time"] != null ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.easeType = args["easetype"] is EaseType ease ? ease : EaseType.easeOutQuad;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.easeOutQuad:
                return 1f - (1f - t) * (1f - t);
            case EaseType.easeOutBack:
                const float s = 1.70158f;
                float u = t - 1f;
                return 1f + (s + 1f) * u * u * u + s * u * u;
            default:
                return t;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
        Vector3 value = from + (to - from) * Ease(easeType, t);
        if (isLocal) transform.localPosition = value;
        else transform.position = value;
        if (t < 1f) return;
        Destroy(this);
        if (string.IsNullOrEmpty(onComplete)) return;
        if (onCompleteTarget == null) return;
        foreach (MonoBehaviour behaviour in onCompleteTarget.GetComponents<MonoBehaviour>())
        {
            MethodInfo method = behaviour.GetType().GetMethod(onComplete, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null) method.Invoke(behaviour, null);
        }
    }
}
