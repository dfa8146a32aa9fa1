using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The engine stand-in's loop, coroutines and Instantiate, as the scripts rely on them.</summary>
public class EngineTests : EngineTest
{
    public static List<string> Calls = new List<string>();

    class Probe : MonoBehaviour
    {
        public Probe other;
        public GameObject child;
        void Awake() { Calls.Add("Awake"); }
        void OnEnable() { Calls.Add("OnEnable"); }
        void Start() { Calls.Add("Start"); }
        void Update() { Calls.Add("Update"); }
        void LateUpdate() { Calls.Add("LateUpdate"); }
        void OnDisable() { Calls.Add("OnDisable"); }
        void OnDestroy() { Calls.Add("OnDestroy"); }
        public IEnumerator Waits()
        {
            Calls.Add("begin");
            yield return null;
            Calls.Add("next frame " + Time.frameCount);
            yield return new WaitForSeconds(0.1f);
            Calls.Add("after 0.1s " + Time.frameCount);
            yield return StartCoroutine(Inner());
            Calls.Add("after inner");
        }
        IEnumerator Inner() { yield return new WaitForEndOfFrame(); Calls.Add("inner"); }
    }

    [Fact]
    public void MessagesRunInUnityOrder()
    {
        Calls.Clear();
        GameObject go = new GameObject("probe");
        go.AddComponent<Probe>();
        Assert.Equal(new[] { "Awake", "OnEnable" }, Calls);
        EngineLoop.Step();
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "LateUpdate" }, Calls);
        go.SetActive(false);
        Object.Destroy(go);
        Assert.False(go == null);
        EngineLoop.Step();
        Assert.True(go == null);
        Assert.Equal(new[] { "OnDisable", "OnDestroy" }, Calls.GetRange(Calls.Count - 2, 2));
    }

    [Fact]
    public void CoroutinesWaitFramesSecondsAndEachOther()
    {
        Calls.Clear();
        Probe p = new GameObject("probe").AddComponent<Probe>();
        EngineLoop.Step();
        Calls.Clear();
        int start = Time.frameCount;
        p.StartCoroutine(p.Waits());
        Assert.Equal(new[] { "begin" }, Calls);
        EngineLoop.RunFrames(10);
        Assert.Contains("next frame " + (start + 1), Calls);
        Assert.Contains("after 0.1s " + (start + 6), Calls);
        Assert.True(Calls.IndexOf("inner") < Calls.IndexOf("after inner"));
    }

    [Fact]
    public void InstantiateCopiesATreeAndRemapsItsReferences()
    {
        GameObject prefab = new GameObject("Panel");
        GameObject child = new GameObject("Child");
        child.transform.SetParent(prefab.transform);
        GameObject outside = new GameObject("Outside");
        Probe a = prefab.AddComponent<Probe>();
        Probe b = child.AddComponent<Probe>();
        a.other = b;
        a.child = outside;

        GameObject copy = Object.Instantiate(prefab);
        Probe ca = copy.GetComponent<Probe>();
        Assert.Equal("Panel(Clone)", copy.name);
        Assert.Same(copy.transform.Find("Child").GetComponent<Probe>(), ca.other);
        Assert.NotSame(b, ca.other);
        Assert.Same(outside, ca.child);
    }
}
