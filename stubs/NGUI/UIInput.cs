// Stand-in for NGUI's UIInput: a text field keeping its value; typed text arrives through UICamera.Type.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private string _value = "";

    public string value
    {
        get { return _value; }
        set
        {
            var text = value ?? "";
            if (text == _value)
            {
                return;
            }
            _value = text;
            EventDelegate.Execute(onChange);
        }
    }
}
