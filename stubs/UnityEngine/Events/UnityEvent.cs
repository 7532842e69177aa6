// Stand-in for the game engine's UnityEngine.Events.UnityEvent: a list of listeners invoked in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call)
        {
            listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            foreach (Action call in listeners.ToArray())
                call();
        }
    }
}
