/*
 * A view with no behaviour of its own, built from the pumpkin blur prefab under the HUD.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Survival
{
    internal class PumpkinBlurView : View, IPumpkinBlurView
    {
        public PumpkinBlurView([Resource("Prefabs/View/Game/Survival/PumpkinBlur", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
