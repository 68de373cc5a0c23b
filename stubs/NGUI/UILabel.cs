// Stand-in for NGUI's UILabel: keeps the text and style set on it.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight
    }

    public enum Effect
    {
        None,
        Shadow,
        Outline
    }

    private string _text = "";

    public int fontSize = 16;
    public Font trueTypeFont;
    public UIFont bitmapFont;
    public Overflow overflowMethod = Overflow.ShrinkContent;
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;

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
