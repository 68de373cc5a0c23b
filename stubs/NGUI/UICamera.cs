// Stand-in for NGUI's UICamera: no screen to touch, so the host and tests hand it the touched object (stand-in extras).
using System.Reflection;
using UnityEngine;

public static class UICamera
{
    /// <summary>Stand-in extra: a click on the object, sent as NGUI sends OnClick to its enabled components.</summary>
    public static void Click(GameObject go)
    {
        Send(go, "OnClick");
    }

    /// <summary>Stand-in extra: a touch going down (true) or up (false) on the object, sent as OnPress.</summary>
    public static void Press(GameObject go, bool pressed)
    {
        Send(go, "OnPress", pressed);
    }

    /// <summary>Stand-in extra: text typed into the object's input.</summary>
    public static void Type(GameObject go, string text)
    {
        if (!Touchable(go))
        {
            return;
        }
        var input = go.GetComponent<UIInput>();
        if (input == null || !input.enabled)
        {
            return;
        }
        input.value = text;
    }

    /// <summary>A touch reaches an active object unless its collider is switched off.</summary>
    private static bool Touchable(GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        var hit = go.GetComponent<Collider>();
        return hit == null || hit.enabled;
    }

    /// <summary>Calls the named method, public or private, on each enabled script of the object, as SendMessage does.</summary>
    private static void Send(GameObject go, string message, params object[] args)
    {
        if (!Touchable(go))
        {
            return;
        }
        foreach (var behaviour in go.GetComponents<MonoBehaviour>())
        {
            if (!behaviour.enabled)
            {
                continue;
            }
            for (var type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                    | BindingFlags.DeclaredOnly);
                if (method != null && method.GetParameters().Length == args.Length)
                {
                    method.Invoke(behaviour, args);
                    break;
                }
            }
        }
    }
}
