/*
 * Top buttons built from the creative prefab under the HUD; the menu and chat behaviour all comes
 * from TopButtonsView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class CreativeTopButtonsView : TopButtonsView, ICreativeTopButtonsView
    {
        public CreativeTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons/CreativeTopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
