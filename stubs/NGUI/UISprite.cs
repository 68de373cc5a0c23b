// Stand-in for NGUI's UISprite: keeps the atlas and sprite name set on it; the art itself is blank.
public class UISprite : UIWidget
{
    private string _spriteName = "";

    /// <summary>Blank art: a sprite starts on an atlas that holds no sprites.</summary>
    public UIAtlas atlas = new UIAtlas();

    public string spriteName
    {
        get { return _spriteName; }
        set
        {
            _spriteName = value;
            MarkAsChanged();
        }
    }
}
