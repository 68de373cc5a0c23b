namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// Anchoring and sizing widgets.
    /// </summary>
    public static class NGUIExtensions
    {
        public enum AnchorRelative
        {
            LeftRightBottom
        }

        /// <summary>
        /// LeftRightBottom: the left and right sides follow the target's, the bottom sits on its
        /// bottom, each moved by its offset.
        /// </summary>
        public static void SetAnchor(this UIWidget widget, AnchorAdvanced anchor)
        {
            UnityEngine.Transform target = anchor.Target.cachedTransform;
            widget.leftAnchor.Set(target, 0f, anchor.Offsets[0]);
            widget.rightAnchor.Set(target, 1f, anchor.Offsets[1]);
            widget.bottomAnchor.Set(target, 0f, anchor.Offsets[2]);
            widget.ResetAnchors();
            widget.UpdateAnchors();
        }

        /// <summary>
        /// Sizes the widget to the vector's width (x) and height (y).
        /// </summary>
        public static void SetVector2Scale(this UIWidget widget, UnityEngine.Vector2 size)
        {
            widget.SetDimensions(UnityEngine.Mathf.RoundToInt(size.x), UnityEngine.Mathf.RoundToInt(size.y));
        }
    }
}
