/*
 * Wraps the pumpkin blur view with no behaviour beyond the base controller and release.
 */
using System.Collections.Generic;
using Planet.Controller.Game;
using Uniject.Interface;
using Planet.Enums;
using Planet.Tools;
using Planet.View;
using Planet.View.Game.Survival;

namespace Planet.Controller.Game.Survival
{
    class PumpkinBlurController : ViewController, IPumpkinBlurController
    {
        private IPumpkinBlurView _view;

        public PumpkinBlurController(IPumpkinBlurView view) : base(view)
        {
            _view = view;
        }

        public override IList<IReleasable> Release()
        {
            // The view is added for release by the caller, and the field is cleared so this
            // controller no longer holds it.
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_view);
            _view = null;
            return releasables;
        }
    }
}
