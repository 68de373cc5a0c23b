/*
 * Top buttons built from the survival prefab under the HUD; the menu and chat behaviour all comes
 * from TopButtonsView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class SurvivalTopButtonsView : TopButtonsView, ISurvivalTopButtonsView
    {
        public SurvivalTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons/SurvivalTopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
