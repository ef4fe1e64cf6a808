// Stand-in for the Unity engine: MonoBehaviour, the base of game scripts (coroutines and Invoke).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine); }
        public void StopAllCoroutines() { Coroutines.Stop(this, c => true); }

        // Calls the named method after `time` seconds of scaled time, even if this object is inactive by then.
        public void Invoke(string methodName, float time) { Invokes.Add(this, methodName, time); }
    }
}
