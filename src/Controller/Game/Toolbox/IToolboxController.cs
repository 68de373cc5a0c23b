namespace Planet.Controller.Game.Toolbox
{
    public interface IToolboxController
    {
        /// <summary>
        /// Value true keeps the inventory from showing, false allows it again.
        /// </summary>
        void BlockInventoryShow(bool value);
    }
}
