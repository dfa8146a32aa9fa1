// Stand-in for DOTween (DG.Tweening): tweens that really run over the engine's frames. A static runner,
// hooked once on EngineLoop.OnBeforeUpdate and cleared on EngineLoop.OnWorldReset, advances each tween
// by Time.deltaTime and applies the eased value.
// Only what the game's scripts use: Transform.DORotate, Tweener, TweenCallback, Ease, LoopType,
// RotateMode, SetEase/SetLoops/OnComplete/Kill.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset, Linear,
        InSine, OutSine, InOutSine,
        InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
    }

    /// <summary>Restart: each loop starts again from the start value. Yoyo: every other loop runs
    /// backwards. Incremental: each loop goes on from where the last one ended, by the same amount.</summary>
    public enum LoopType { Restart, Yoyo, Incremental }

    /// <summary>Fast: the shortest way to the end angles (no axis turns more than 180 degrees).
    /// FastBeyond360: the end angles as given, so a full turn or more is made. WorldAxisAdd/LocalAxisAdd:
    /// the end value is a rotation added to the start, about world or local axes.</summary>
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    /// <summary>One running animation. Created playing; killed when it completes.</summary>
    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;                 // -1: forever
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool started, complete, killed;
        internal float position;                // time inside the current loop
        internal int completedLoops;
        internal object target;
        internal TweenCallback onComplete;

        /// <summary>Reads the start value from the target (when the tween starts).</summary>
        internal abstract void Startup();
        /// <summary>Sets the target to the value at the eased fraction of one loop.</summary>
        internal abstract void Apply(float easedT);
        /// <summary>Moves start and end on by one loop's change (LoopType.Incremental).</summary>
        internal abstract void Increment();

        internal bool TargetGone
        {
            get
            {
                UnityEngine.Object o = target as UnityEngine.Object;
                return !ReferenceEquals(o, null) && o == null;
            }
        }

        /// <summary>Advances by dt seconds through the loops; at the end, fires OnComplete.</summary>
        internal void Advance(float dt)
        {
            if (killed || complete) return;
            if (TargetGone) { TweenRunner.Remove(this); killed = true; return; }
            if (!started) { started = true; Startup(); }
            position += dt;
            if (duration <= 0)
            {
                // Nothing to animate: each loop ends at once (a zero-length endless tween just sits at its end).
                position = 0;
                if (loops >= 0) { for (int i = completedLoops; i < loops - 1; i++) NextLoop(); completedLoops = Math.Max(loops, 1); complete = true; }
                ApplyAt(1, loops < 0 ? 0 : Math.Max(loops, 1) - 1);
            }
            else
            {
                // A hair of slack, so that a tween of N frames' length ends on frame N despite float sums.
                while (position >= duration - 1e-5f)
                {
                    if (loops >= 0 && completedLoops + 1 >= Math.Max(loops, 1))
                    {
                        completedLoops = Math.Max(loops, 1);
                        position = duration;
                        complete = true;
                        break;
                    }
                    completedLoops++;
                    position = Math.Max(0, position - duration);
                    NextLoop();
                }
                ApplyAt(Math.Min(1, position / duration), complete ? completedLoops - 1 : completedLoops);
            }
            if (complete)
            {
                // Marked complete before the callback, so a Kill(true) from inside it does not complete twice.
                if (onComplete != null) onComplete();
                DoKill();
            }
        }

        void NextLoop() { if (loopType == LoopType.Incremental) Increment(); }

        void ApplyAt(float t, int loopIndex)
        {
            if (loopType == LoopType.Yoyo && (loopIndex & 1) == 1) t = 1 - t;
            Apply(Easing.Evaluate(ease, Mathf.Clamp01(t)));
        }

        /// <summary>Time left to the end: the remaining loops. Infinite for endless tweens.</summary>
        internal float Remaining
        {
            get
            {
                if (loops < 0) return float.PositiveInfinity;
                return Math.Max(0, Math.Max(loops, 1) * duration - (completedLoops * duration + position));
            }
        }

        internal void DoComplete()
        {
            // An endless tween has no end to go to, so completing it does nothing.
            if (killed || complete || loops < 0) return;
            Advance(Remaining + 1e-4f);
        }

        internal void DoKill()
        {
            if (killed) return;
            killed = true;
            TweenRunner.Remove(this);
        }
    }

    /// <summary>A tween that changes one value of a target from a start to an end value.</summary>
    public class Tweener : Tween
    {
        readonly Action m_Startup;
        readonly Action<float> m_Apply;
        readonly Action m_Increment;

        internal Tweener(object target, float duration, Action startup, Action<float> apply, Action increment)
        {
            this.target = target;
            this.duration = duration;
            m_Startup = startup; m_Apply = apply; m_Increment = increment;
            TweenRunner.Add(this);
        }

        internal override void Startup() { m_Startup(); }
        internal override void Apply(float easedT) { m_Apply(easedT); }
        internal override void Increment() { m_Increment(); }
    }

    /// <summary>Runs every live tween once a frame.</summary>
    internal static class TweenRunner
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();

        static TweenRunner()
        {
            EngineLoop.OnBeforeUpdate += Update;
            EngineLoop.OnWorldReset += () => s_Tweens.Clear();
        }

        internal static void Add(Tween t) { s_Tweens.Add(t); }
        internal static void Remove(Tween t) { s_Tweens.Remove(t); }

        static void Update()
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.killed) continue;
                t.Advance(Time.deltaTime);
            }
        }
    }

    /// <summary>The easing curves: fraction of time in [0,1] to fraction of change.</summary>
    internal static class Easing
    {
        internal static float Evaluate(Ease e, float t)
        {
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -((float)Math.Cos(Math.PI * t) - 1) / 2;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - (-2 * t + 2) * (-2 * t + 2) / 2;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: { float u = 1 - t; return 1 - u * u * u; }
                case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 3) / 2;
                case Ease.OutQuad:
                case Ease.Unset:
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    /// <summary>Settings, chained after the tween is made (they return the same tween).</summary>
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { if (t != null) t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t != null) { t.loops = loops < 0 ? -1 : loops; t.loopType = loopType; }
            return t;
        }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onComplete = action; return t; }
    }

    /// <summary>Control of a running tween.</summary>
    public static class TweenExtensions
    {
        /// <summary>Stops the tween for good. complete: first jump to its end and fire OnComplete
        /// (not for an endless tween, which has no end).</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || t.killed) return;
            if (complete) t.DoComplete();
            t.DoKill();
        }
    }

    /// <summary>Tweens made from engine objects.</summary>
    public static class ShortcutExtensions
    {
        /// <summary>Turns the world rotation to the given Euler angles.</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 start = Vector3.zero, end = endValue;
            Quaternion startRot = Quaternion.identity;
            Action startup = () =>
            {
                startRot = target.rotation;
                start = startRot.eulerAngles;
                end = endValue;
                if (mode == RotateMode.Fast)
                {
                    // Shortest way round on each axis.
                    end = new Vector3(start.x + ShortDelta(start.x, endValue.x), start.y + ShortDelta(start.y, endValue.y), start.z + ShortDelta(start.z, endValue.z));
                }
            };
            Action<float> apply = t =>
            {
                if (mode == RotateMode.WorldAxisAdd) target.rotation = Quaternion.Euler(endValue * t) * startRot;
                else if (mode == RotateMode.LocalAxisAdd) target.rotation = startRot * Quaternion.Euler(endValue * t);
                else target.rotation = Quaternion.Euler(Vector3.LerpUnclamped(start, end, t));
            };
            Action increment = () =>
            {
                if (mode == RotateMode.WorldAxisAdd) startRot = Quaternion.Euler(endValue) * startRot;
                else if (mode == RotateMode.LocalAxisAdd) startRot = startRot * Quaternion.Euler(endValue);
                else { Vector3 d = end - start; start = end; end = end + d; }
            };
            return new Tweener(target, duration, startup, apply, increment);
        }

        static float ShortDelta(float from, float to)
        {
            float d = Mathf.Repeat(to - from, 360);
            return d > 180 ? d - 360 : d;
        }
    }
}
