/*
 * Extends the message window with a second button and a Closed event. The inherited negative
 * button is rerouted, so both buttons report through Closed as Negative or Positive. The negative
 * button no longer raises EscapePressed. SetParameters fills the base fields and defaults the two
 * captions to the localized yes and no.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.DialogWindow
{
    /// <summary>
    /// The message window with a positive button beside the negative one; reports the pressed button.
    /// </summary>
    public class DialogWindowView : MessageWindowView, IDialogWindowView
    {
        [Specify("Window/PositiveButton")]
        private UIButtonAdv _positiveButton;

        public DialogWindowView([Resource("Prefabs/View/Shared/Windows/DialogWindow", ScenePath = "UI Root/Windows")] TestableGameObject obj)
            : base(obj)
        {
            _positiveButton.Clicked += PositiveButtonOnClicked;
        }

        public event Action<WindowButtonType> Closed;

        public void SetParameters(string windowName, string messageText, string positiveButton = null, string negativeButton = null)
        {
            // The negative caption is set to No before the base call, so the base's Ok default
            // never applies here.
            base.SetParameters(windowName, messageText, negativeButton ?? LangResources.Windows.No);
            _positiveButton.Label.text = positiveButton ?? LangResources.Windows.Yes;
        }

        protected override void NegativeButtonOnClicked()
        {
            OnClosed(WindowButtonType.Negative);
        }

        private void PositiveButtonOnClicked()
        {
            OnClosed(WindowButtonType.Positive);
        }

        private void OnClosed(WindowButtonType buttonType)
        {
            Action<WindowButtonType> handler = Closed;
            if (handler != null)
            {
                handler(buttonType);
            }
        }
    }
}
