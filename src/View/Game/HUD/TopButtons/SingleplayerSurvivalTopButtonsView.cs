/*
 * Top buttons built from the survival singleplayer prefab under the HUD path; the menu and chat
 * behaviour all comes from TopButtonsView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class SingleplayerSurvivalTopButtonsView : TopButtonsView, ISingleplayerSurvivalTopButtonsView
    {
        public SingleplayerSurvivalTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons/SingleplayerSurvivalTopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
