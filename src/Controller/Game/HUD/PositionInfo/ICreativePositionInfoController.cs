/*
 * Extends the position info contract with a PositionBarClick event that carries no arguments.
 */
namespace Planet.Controller.Game.HUD.PositionInfo
{
    using System;

    public interface ICreativePositionInfoController : IPositionInfoController, IWidgetController, IViewController
    {
        event Action PositionBarClick;
    }
}
