namespace Planet.Model.Map
{
    /// <summary>
    /// The redraw state of one chunklet: a priority-dirty chunklet is redrawn before the others.
    /// </summary>
    public class ChunkletData
    {
        public bool IsPriorityDirty { get; private set; }

        public void SetPriorityDirty()
        {
            IsPriorityDirty = true;
        }
    }
}
