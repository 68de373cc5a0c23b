/*
 * Death dialog built from its prefab under the windows path; all dialog behaviour comes from
 * DialogWindowView.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Survival
{
    public class DieWindowView : DialogWindowView, IDieWindowView
    {
        public DieWindowView([Resource("Prefabs/View/Game/Survival/DieWindow", ScenePath = "UI Root/Windows")] TestableGameObject obj)
            : base(obj)
        {
        }
    }
}
