/*
 * Shows a titled message with a single dismiss button. Its click raises the inherited
 * EscapePressed event, so dismissing the window and pressing escape take the same path.
 * SetParameters writes the texts and defaults the button caption to the localized Ok.
 */
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.MessageWindow
{
    /// <summary>
    /// A title, a message and one button that dismisses the window.
    /// </summary>
    public class MessageWindowView : InteractableView, IMessageWindowView
    {
        [Specify("Window/Title")]
        private UILabel _title;

        [Specify("Window/Message")]
        private UILabel _message;

        /// <summary>
        /// Protected, and its click handler is virtual, so a subclass can give this button another
        /// meaning.
        /// </summary>
        [Specify("Window/NegativeButton")]
        protected UIButtonAdv NegativeButton;

        public MessageWindowView([Resource("Prefabs/View/Shared/Windows/MessageWindow", ScenePath = "UI Root/Windows")] TestableGameObject obj)
            : base(obj)
        {
            NegativeButton.Clicked += NegativeButtonOnClicked;
        }

        public void SetParameters(string windowName, string messageText, string negativeButton = null)
        {
            _title.text = windowName;
            _message.text = messageText;
            NegativeButton.Label.text = negativeButton ?? LangResources.Windows.Ok;
        }

        protected virtual void NegativeButtonOnClicked()
        {
            OnEscapePressed();
        }
    }
}
