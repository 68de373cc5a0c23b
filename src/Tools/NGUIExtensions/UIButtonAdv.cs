using System;
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A button that raises Clicked while it is enabled, with its caption label and background sprite
    /// found among its children (made blank where the prefab lacks them); a selected tab is drawn in
    /// full colour and the others greyed.
    /// </summary>
    public class UIButtonAdv : UIButton
    {
        private UILabel _label;
        private UISprite _background;

        public event Action Clicked;

        public UILabel Label
        {
            get { return Part(ref _label, "Label"); }
        }

        public UIWidget Background
        {
            get { return BackgroundSprite; }
        }

        public UISprite BackgroundSprite
        {
            get { return Part(ref _background, "Background"); }
        }

        public bool Enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public void SetSelectedState(bool selected)
        {
            BackgroundSprite.color = selected ? defaultColor : Color.grey;
        }

        private void OnClick()
        {
            if (!isEnabled)
            {
                return;
            }
            Action handler = Clicked;
            if (handler != null)
            {
                handler();
            }
        }

        private T Part<T>(ref T part, string name) where T : Component
        {
            if (part == null)
            {
                Transform child = transform.Find(name);
                if (child == null)
                {
                    child = new GameObject(name).transform;
                    child.parent = transform;
                }
                part = child.GetComponent<T>() ?? child.gameObject.AddComponent<T>();
            }
            return part;
        }
    }
}
