/*
 * Keeps one multicast delegate of parameterless handlers per event type. dispatchEvent calls a
 * type's handlers in the order they were added.
 */
using System;
using System.Collections.Generic;

public class EventManage
{
    public enum EventType
    {
        coinsChange,
        expChange,
        transfer,
        itemChange,
        boxChange,
        refreshFightNum,
        levelChange,
        refreshRole,
        refreshTeam,
        reconnect,
    }

    Dictionary<EventType, Action> listeners = new Dictionary<EventType, Action>();

    public void addListner(EventType type, Action handler)
    {
        Action handlers;
        listeners.TryGetValue(type, out handlers);
        // A missing entry reads as null, and null + handler is just handler. Adding the same
        // handler twice makes it run twice.
        listeners[type] = handlers + handler;
    }

    public void removeListner(EventType type, Action handler)
    {
        Action handlers;
        if (listeners.TryGetValue(type, out handlers))
        {
            // Removing the last handler leaves a null entry, which dispatchEvent skips.
            listeners[type] = handlers - handler;
        }
    }

    public void dispatchEvent(EventType type)
    {
        Action handlers;
        if (listeners.TryGetValue(type, out handlers) && handlers != null)
        {
            handlers();
        }
    }
}
