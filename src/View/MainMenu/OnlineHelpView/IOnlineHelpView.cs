/*
 * Offsettable online-help view that is initialized with a help type and a count of button actions,
 * and reports clicks as help types.
 */
using System;
using Planet.Enums.View;

namespace Planet.View.MainMenu.OnlineHelpView
{
    public interface IOnlineHelpView : IOffsettableView
    {
        event Action<HelpType> ButtonClicked;
        void Initialize(HelpType type, int buttonsActionsCount);
    }
}
