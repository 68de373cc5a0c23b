// Stand-in for NGUI's UIInput: a text field keeping its value; typed text arrives through UICamera.Type.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public UILabel label;
    public int characterLimit;
    public bool isSelected;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    private string _value = "";

    public string value
    {
        get { return _value; }
        set
        {
            var text = value ?? "";
            if (characterLimit > 0 && text.Length > characterLimit)
            {
                text = text.Substring(0, characterLimit);
            }
            if (text == _value)
            {
                return;
            }
            _value = text;
            if (label != null)
            {
                label.text = text;
            }
            Fire(onChange);
        }
    }

    public void Submit()
    {
        Fire(onSubmit);
    }

    private void Fire(List<EventDelegate> list)
    {
        var previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = previous;
        }
    }
}
