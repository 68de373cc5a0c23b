// Stand-in for NGUI's UIAtlas: blank art, an atlas that holds no sprites.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public UISpriteData GetSprite(string name)
    {
        return null;
    }
}
