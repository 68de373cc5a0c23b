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

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        // A copy, so a callback may add to or remove from the list while it runs.
        foreach (var eventDelegate in list.ToArray())
        {
            eventDelegate.Execute();
        }
    }
}
