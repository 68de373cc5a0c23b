// Stand-in for NGUI's UIAtlas: blank art, an atlas that holds no sprites.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public UISpriteData GetSprite(string name)
    {
        return null;
    }

    public List<string> GetListOfSprites()
    {
        return new List<string>();
    }
}
