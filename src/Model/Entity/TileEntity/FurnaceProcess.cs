namespace Planet.Model.Entity.TileEntity
{
    /// <summary>
    /// One furnace process (a burn) and whether it is running.
    /// </summary>
    public class FurnaceProcess
    {
        public bool IsActive { get; set; }
    }
}
