/*
 * An empty interface with no members declared.
 */
namespace Planet.Controller.Game.HUD.PositionInfo
{
    public interface IPositionInfoController
    {
    }
}
