// Stand-in for the Unity engine, which is not part of this project: its frame loop, run by hand.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames as the engine does after loading a scene, and empties the scene.
    /// </summary>
    public static class Engine
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Behaviour> pending = new List<Behaviour>();
        private static List<KeyValuePair<float, IEnumerator>> coroutines = new List<KeyValuePair<float, IEnumerator>>();

        /// <summary>
        /// Awake, OnEnable and Start of the behaviours that have not had them, in the order they were
        /// added; then Update of the enabled ones; then the coroutines that are due.
        /// </summary>
        public static void RunFrame(float _deltaTime)
        {
            Time.deltaTime = _deltaTime;
            Time.time += _deltaTime;
            while (pending.Count > 0)
            {
                List<Behaviour> starting = new List<Behaviour>(pending);
                pending.Clear();
                foreach (Behaviour behaviour in starting)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
                starting.FindAll(b => b.enabled).ForEach(b => Call(b, "OnEnable"));
                starting.ForEach(b => Call(b, "Start"));
            }
            new List<Behaviour>(Object.FindObjectsOfType<Behaviour>()).FindAll(b => b.enabled).ForEach(b => Call(b, "Update"));
            List<KeyValuePair<float, IEnumerator>> due = coroutines.FindAll(c => c.Key <= Time.time);
            coroutines.RemoveAll(c => c.Key <= Time.time);
            due.ForEach(c => Resume(c.Value));
        }

        public static void Reset()
        {
            new List<GameObject>(objects).ForEach(Object.Destroy);
            pending.Clear();
            coroutines.Clear();
            Time.time = 0f;
        }

        internal static void Call(Behaviour _behaviour, string _methodName)
        {
            MethodInfo method = _behaviour.GetType().GetMethod(_methodName, Flags, null, System.Type.EmptyTypes, null);
            if (_behaviour.gameObject && method != null)
            {
                method.Invoke(_behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield; a WaitForSeconds puts it off by that much time.
        /// </summary>
        internal static void Resume(IEnumerator _routine)
        {
            if (_routine.MoveNext())
            {
                WaitForSeconds wait = _routine.Current as WaitForSeconds;
                coroutines.Add(new KeyValuePair<float, IEnumerator>(Time.time + (wait == null ? 0f : wait.seconds), _routine));
            }
        }
    }
}
