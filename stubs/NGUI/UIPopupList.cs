// Stand-in for NGUI's UIPopupList: a drop-down keeping its items and the chosen value.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    public enum Position
    {
        Auto,
        Above,
        Below
    }

    public Position position = Position.Auto;
    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private string _value;

    public string value
    {
        get { return _value; }
        set
        {
            if (value == _value)
            {
                return;
            }
            _value = value;
            EventDelegate.Execute(onChange);
        }
    }
}
