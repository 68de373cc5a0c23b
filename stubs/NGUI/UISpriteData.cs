// Stand-in for NGUI's UISpriteData: the entry an atlas gives for a sprite name (a blank atlas gives none).
public class UISpriteData
{
}
