/*
 * Defines the contract for a modal window controller. Show opens it with a texture, and Closed
 * reports the pressed button, a string and a texture.
 */
using Planet.Enums.View;
using UnityEngine;

namespace Planet.Controller.Shared.Windows.ScreenshotWindow
{
    public interface IScreenshotWindowController : Planet.Controller.Shared.Windows.InputWindow.IInputWindowController, IModalBaseViewController, IInteractableViewController, IViewController, Uniject.Interface.IReleasable
    {
        event System.Action<Planet.Enums.View.WindowButtonType, string, UnityEngine.Texture2D> Closed;
        void Show(UnityEngine.Texture2D texture);
    }
}
