// Stand-in for NGUI's UIPopupList: the game names only its Position, where a drop-down opens.
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    public enum Position
    {
        Above,
        Below
    }
}
