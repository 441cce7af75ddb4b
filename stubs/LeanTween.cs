// Stand-in for the LeanTween tween library: float tweens that a hidden behaviour advances on the
// engine's frames, calling on-update with the eased value and on-complete once at the end.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear }

public class LTDescr
{
    internal GameObject owner;
    internal float from, to, time, passed;
    Action<float> onUpdate;
    Action onComplete;
    // linear, the only curve the project names, leaves the ratio as it is.
    public LTDescr setEase(LeanTweenType ease) => this;
    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    internal bool Step(float deltaTime)
    {
        passed = Math.Min(passed + deltaTime, time);
        float ratio = time > 0f ? passed / time : 1f;
        onUpdate?.Invoke(from + (to - from) * ratio);
        if (ratio < 1f) return false;
        onComplete?.Invoke();
        return true;
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static LeanTween runner;

    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        if (runner == null) runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
        var tween = new LTDescr { owner = gameObject, from = from, to = to, time = time };
        tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        foreach (LTDescr tween in tweens.ToArray())
            if (tween.owner == null || tween.Step(Time.deltaTime)) tweens.Remove(tween);
    }
}
