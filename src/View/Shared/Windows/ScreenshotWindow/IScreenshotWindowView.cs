/*
 * Input window that shows a screenshot texture and, when closed, reports the button, the text and
 * the texture.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;

namespace Planet.View.Shared.Windows.ScreenshotWindow
{
	public interface IScreenshotWindowView : IInputWindowView
	{
		event Action<WindowButtonType, string, Texture2D> Closed;

		void SetParameters(Texture2D texture);
	}
}
