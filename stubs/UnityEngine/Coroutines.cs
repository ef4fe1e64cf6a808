// Stand-in for the Unity engine: coroutines, yield instructions and Invoke timers, run by the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float _seconds;
        public WaitForSeconds(float seconds) { _seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly double _until;
        public WaitForSecondsRealtime(float time) { _until = Time._unscaledTime + time; }
        public override bool keepWaiting { get { return Time._unscaledTime < _until; } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour _owner;
        internal readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        internal readonly List<Coroutine> _waiters = new List<Coroutine>();
        internal Coroutines.Wait _wait;
        internal double _waitUntil;
        internal int _waitFrame;
        internal bool _done;
    }

    // The running coroutines, in start order; the frame loop resumes them at their yield points.
    internal static class Coroutines
    {
        internal enum Wait { None, Frame, Seconds, Fixed, Coroutine }
        static readonly List<Coroutine> _running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { _owner = owner };
            co._stack.Push(routine);
            _running.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            co._wait = Wait.None;
            while (!co._done)
            {
                var top = co._stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { EngineLoop.LogException(e); Finish(co); return; }
                if (co._done) return;
                if (!moved)
                {
                    co._stack.Pop();
                    if (co._stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                var current = top.Current;
                switch (current)
                {
                    case WaitForSeconds w: co._wait = Wait.Seconds; co._waitUntil = Time._time + w._seconds; break;
                    case WaitForFixedUpdate _: co._wait = Wait.Fixed; break;
                    case Coroutine other:
                        if (other._done) continue;
                        co._wait = Wait.Coroutine;
                        other._waiters.Add(co);
                        return;
                    case IEnumerator nested: co._stack.Push(nested); continue;
                    default: co._wait = Wait.Frame; break;
                }
                co._waitFrame = Time.frameCount;
                return;
            }
        }

        static void Finish(Coroutine co)
        {
            co._done = true;
            _running.Remove(co);
            foreach (var waiter in co._waiters.ToArray())
                if (!waiter._done && waiter._wait == Wait.Coroutine) Step(waiter);
        }

        // Resumes the coroutines waiting at the given point of the frame.
        internal static void Resume(Wait point)
        {
            foreach (var co in _running.ToArray())
            {
                if (co._done || !Object.Alive(co._owner)) continue;
                bool due = co._wait == point;
                if (point == Wait.Frame)
                    due = (co._wait == Wait.Frame || co._wait == Wait.Seconds && Time._time >= co._waitUntil - 1e-9) && co._waitFrame < Time.frameCount;
                if (due) Step(co);
            }
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (var co in _running.ToArray())
                if (co._owner == (object)owner && match(co)) { co._done = true; _running.Remove(co); }
        }

        internal static void Clear() { _running.Clear(); }
    }

    // Invoke timers on scaled time; they keep running while their object is inactive.
    internal static class Invokes
    {
        sealed class Entry { public MonoBehaviour owner; public string method; public double time; }
        static readonly List<Entry> _entries = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string method, float delay)
        {
            _entries.Add(new Entry { owner = owner, method = method, time = Time._time + delay });
        }
        internal static void Cancel(MonoBehaviour owner) { _entries.RemoveAll(e => e.owner == (object)owner); }
        internal static void Run()
        {
            foreach (var e in _entries.ToArray())
            {
                if (Time._time < e.time - 1e-9 || !_entries.Remove(e)) continue;
                // A method name the owner lacks is skipped here without any message, while Unity
                // logs an error that the method couldn't be called.
                if (Object.Alive(e.owner)) EngineLoop.Send(e.owner, e.method, null);
            }
        }
        internal static void Clear() { _entries.Clear(); }
    }
}
