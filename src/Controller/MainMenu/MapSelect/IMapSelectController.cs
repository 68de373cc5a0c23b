/*
 * Declares an interactable contract that raises Selected with a MapType.
 */
namespace Planet.Controller.MainMenu.MapSelect
{
    using System;
    using Planet.Enums;

    public interface IMapSelectController : IInteractableViewController
    {
        event Action<MapType> Selected;
    }
}
