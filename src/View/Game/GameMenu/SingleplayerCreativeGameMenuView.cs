/*
 * A game menu whose object comes from the creative singleplayer menu prefab under the HUD path;
 * its buttons and events all come from GameMenuView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.GameMenu
{
    internal class SingleplayerCreativeGameMenuView : GameMenuView, ISingleplayerCreativeGameMenuView
    {
        public SingleplayerCreativeGameMenuView([Resource("Prefabs/View/Game/GameMenu/SingleplayerCreativeGameMenu", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
