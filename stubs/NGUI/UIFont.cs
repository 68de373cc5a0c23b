// Stand-in for NGUI's UIFont: a bitmap font asset, a plain holder with no glyphs (blank art).
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
