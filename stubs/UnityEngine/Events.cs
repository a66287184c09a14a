// Stand-in for the Unity engine (UnityEngine.Events: UnityEvent, UnityEvent<T>, UnityAction),
// written from the game's calls. Listeners added at run time; Invoke calls them in order, after the
// calls that scene data sets (persistentCalls), which Instantiate copies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        protected List<Delegate> listeners = new List<Delegate>();
        // Set in the scene's data (the Inspector's list): a method of a component, by name, without arguments or
        // with the one argument that the data gives ("method(argument)").
        internal readonly List<KeyValuePair<Object, string>> persistentCalls = new List<KeyValuePair<Object, string>>();
        public void RemoveAllListeners() { listeners.Clear(); }
        protected void Add(Delegate call) { listeners.Add(call); }
        protected Delegate[] Snapshot() { return listeners.ToArray(); }
        protected void InvokePersistent()
        {
            foreach (KeyValuePair<Object, string> call in persistentCalls.ToArray())
            {
                string[] parts = call.Value.TrimEnd(')').Split('(');
                MethodInfo m = call.Key.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .First(method => method.Name == parts[0] && method.GetParameters().Length == parts.Length - 1);
                m.Invoke(call.Key, parts.Length == 1 ? null : new[] { Convert.ChangeType(parts[1], m.GetParameters()[0].ParameterType) });
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void Invoke() { InvokePersistent(); foreach (Delegate d in Snapshot()) ((UnityAction)d)(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void Invoke(T0 arg0) { InvokePersistent(); foreach (Delegate d in Snapshot()) ((UnityAction<T0>)d)(arg0); }
    }
}
