namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// Where a widget is anchored: a target widget, the offsets of its left, right, bottom and top
    /// sides, and which of those sides follow the target.
    /// </summary>
    public class AnchorAdvanced
    {
        public AnchorAdvanced(UIWidget target, int[] offsets, NGUIExtensions.AnchorRelative relative)
        {
            Target = target;
            Offsets = offsets;
            Relative = relative;
        }

        public UIWidget Target { get; private set; }

        public int[] Offsets { get; private set; }

        public NGUIExtensions.AnchorRelative Relative { get; private set; }
    }
}
