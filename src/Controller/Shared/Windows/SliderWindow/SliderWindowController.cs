/*
 * Shows the base dialog window as a slider prompt with the chunk-rent title, a days label and Rent
 * and Cancel buttons, and re-raises the window's close as a Closed event that carries the button
 * and the slider's value. Show passes the texts and range to the view before showing it. When the
 * view closes, the base handling runs first, then subscribers get the view's current Value.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Shared.Windows.SliderWindow;
using Uniject.Interface;

namespace Planet.Controller.Shared.Windows.SliderWindow
{
    /// <summary>
    /// Asks for a number within a range, showing its price; Closed reports the button and the number.
    /// </summary>
    public class SliderWindowController : DialogWindowController, ISliderWindowController
    {
        private readonly ISliderWindowView _view;

        public SliderWindowController(IViewStack viewStack, ISliderWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        /// <summary>
        /// This hides the base Closed event, so a handler added through a base-typed reference gets
        /// the base event and never sees the value.
        /// </summary>
        public new event Action<WindowButtonType, int> Closed;

        public void Show(int minValue, int maxValue, int currentValue, long price)
        {
            _view.SetParameters(LangResources.ChunkRent.RentChunk, LangResources.Common.Days, LangResources.ChunkRent.Rent, LangResources.Windows.Cancel);
            _view.SetValues(minValue, maxValue, currentValue, price);
            ShowView();
        }

        public override IList<IReleasable> Release()
        {
            // Drops every subscriber, so the released controller holds no references to their
            // handlers.
            Closed = null;
            return base.Release();
        }

        protected override void ViewOnClosed(WindowButtonType buttonType)
        {
            base.ViewOnClosed(buttonType);
            // The delegate is copied once, so the same handler list is checked for null and then
            // called.
            Action<WindowButtonType, int> handler = Closed;
            if (handler != null)
            {
                handler(buttonType, _view.Value);
            }
        }
    }
}
