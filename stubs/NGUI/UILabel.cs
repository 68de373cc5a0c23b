// Stand-in for NGUI's UILabel: keeps the text and font set on it.
using UnityEngine;

public class UILabel : UIWidget
{
    private string _text = "";

    public Font trueTypeFont;
    public UIFont bitmapFont;

    public string text
    {
        get { return _text; }
        set
        {
            _text = value ?? "";
            MarkAsChanged();
        }
    }
}
