namespace Planet.Model.Entity.TileEntity
{
    /// <summary>
    /// One furnace process (a burn) and its span in game ticks.
    /// </summary>
    public class FurnaceProcess
    {
        public bool IsActive { get; set; }

        public long StartTime { get; set; }

        public long EndTime { get; set; }
    }
}
