/*
 * Modal message window that is set with a title, a message and an optional negative button.
 */
using Planet.Enums.View;
using UnityEngine;

namespace Planet.View.Shared.Windows.MessageWindow
{
	public interface IMessageWindowView : IModalView
	{
		void SetParameters(string windowName, string messageText, string negativeButton = null);
	}
}
