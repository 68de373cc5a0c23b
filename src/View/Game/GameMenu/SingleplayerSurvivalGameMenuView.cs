/*
 * A game menu whose object comes from the survival singleplayer menu prefab under the HUD path;
 * its buttons and events all come from GameMenuView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.GameMenu
{
    internal class SingleplayerSurvivalGameMenuView : GameMenuView, ISingleplayerSurvivalGameMenuView
    {
        public SingleplayerSurvivalGameMenuView([Resource("Prefabs/View/Game/GameMenu/SingleplayerSurvivalGameMenu", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
