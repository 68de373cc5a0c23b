/*
 * Top buttons built from the creative singleplayer prefab under the HUD path; the menu and chat
 * behaviour all comes from TopButtonsView.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    internal class SingleplayerCreativeTopButtonsView : TopButtonsView, ISingleplayerCreativeTopButtonsView
    {
        public SingleplayerCreativeTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons/SingleplayerCreativeTopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
