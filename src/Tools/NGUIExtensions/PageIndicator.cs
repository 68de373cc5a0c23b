using System.Collections.Generic;
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A row of dots, one per page, with the dot of the selected page in full colour and the
    /// others greyed.
    /// </summary>
    public class PageIndicator : MonoBehaviour
    {
        private readonly List<UISprite> _dots = new List<UISprite>();

        public int SelectedIndex { get; private set; }

        public int Count
        {
            get { return _dots.Count; }
        }

        public void Initialize(int count, int selectedIndex)
        {
            for (int i = 0; i < count; i++)
            {
                var dot = new GameObject("Page" + i).AddComponent<UISprite>();
                dot.transform.parent = transform;
                dot.transform.localPosition = new Vector3((i - (count - 1) / 2f) * dot.width, 0f, 0f);
                _dots.Add(dot);
            }
            Select(selectedIndex);
        }

        public void Select(int index)
        {
            SelectedIndex = index;
            for (int i = 0; i < _dots.Count; i++)
            {
                _dots[i].color = i == index ? Color.white : Color.grey;
            }
        }
    }
}
