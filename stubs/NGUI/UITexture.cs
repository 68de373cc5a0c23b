// Stand-in for NGUI's UITexture: a widget that keeps the texture set on it.
using UnityEngine;

public class UITexture : UIWidget
{
    private Texture _mainTexture;

    public Texture mainTexture
    {
        get { return _mainTexture; }
        set
        {
            _mainTexture = value;
            MarkAsChanged();
        }
    }
}
