/*
 * Keeps one static list of listeners, each holding an owner behaviour, an event type and an
 * action. SendEvent first drops listeners whose owner was destroyed, since Unity's bool test fails
 * for those. It then calls, in the order they were added, every action registered for that type. A
 * listener added twice runs twice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DD
{
    /// <summary>
    /// Game-wide events. A listener lives as long as its owner.
    /// </summary>
    public class DDEvent
    {
        private class Listener
        {
            public MonoBehaviour owner;
            public GameEventType type;
            public Action<object> action;
        }

        private static List<Listener> listeners = new List<Listener>();

        public static void AddListener(MonoBehaviour owner, GameEventType type, Action<object> action)
        {
            listeners.Add(new Listener { owner = owner, type = type, action = action });
        }

        public static void SendEvent(GameEventType type, object data)
        {
            listeners.RemoveAll(l => !l.owner);
            // Looping over a copy lets an action add listeners during the send.
            foreach (Listener l in listeners.ToArray())
            {
                if (l.type == type)
                {
                    l.action(data);
                }
            }
        }
    }
}
