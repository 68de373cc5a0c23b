using Planet.Enums.View;
using Uniject;

namespace Planet.View.Game.Shared.ListItem
{
    /// <summary>
    /// An item of a list, holding the value it stands for.
    /// </summary>
    public interface IListItem
    {
        T GetValue<T>();

        void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView, int itemsWidth = int.MinValue);
    }
}
