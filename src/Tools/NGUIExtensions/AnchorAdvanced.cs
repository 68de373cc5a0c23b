namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// Where a widget is anchored: a target widget and the offsets of its left, right, bottom and top
    /// sides.
    /// </summary>
    public class AnchorAdvanced
    {
        public AnchorAdvanced(UIWidget target, int[] offsets, NGUIExtensions.AnchorRelative relative)
        {
            Target = target;
            Offsets = offsets;
        }

        public UIWidget Target { get; private set; }

        public int[] Offsets { get; private set; }
    }
}
