/*
 * Offsettable chat-filter window that exposes its item container and the window button chosen as
 * the result.
 */
using Planet.Enums.View;
using Uniject;

namespace Planet.View.Game.Windows.FilterChatWindow
{
    internal interface IFilterChatWindowView : IOffsettableView
    {
        ITransform ItemsTransform { get; }

        WindowButtonType Result { get; }
    }
}
