// Stand-in for NGUI's EventDelegate: a callback kept in a widget's event list and run when the widget fires it.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback _callback;

    public EventDelegate(Callback callback)
    {
        _callback = callback;
    }

    public bool oneShot;

    public void Execute()
    {
        if (_callback != null)
        {
            _callback();
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (var existing in list)
        {
            if (existing._callback == callback)
            {
                return existing;
            }
        }
        var added = new EventDelegate(callback);
        list.Add(added);
        return added;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        var added = Add(list, callback);
        added.oneShot = oneShot;
        return added;
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        Add(list, callback);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        for (var i = 0; i < list.Count; i++)
        {
            if (list[i]._callback == callback)
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        // A copy, so a callback may add to or remove from the list while it runs.
        foreach (var eventDelegate in list.ToArray())
        {
            if (eventDelegate.oneShot)
            {
                list.Remove(eventDelegate);
            }
            eventDelegate.Execute();
        }
    }
}
