/*
 * Top buttons built from the tutorial prefab under the HUD; the menu and chat behaviour all comes
 * from TopButtonsView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class TutorialTopButtonsView : TopButtonsView, ITutorialTopButtonsView
    {
        public TutorialTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons/TutorialTopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
