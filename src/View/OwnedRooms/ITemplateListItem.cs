using System;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;

namespace Planet.View.OwnedRooms
{
    /// <summary>
    /// A room template to pick in the create room panel.
    /// </summary>
    public interface ITemplateListItem : IPoolable, IRuntimeInstantiatedItem
    {
        event Action Clicked;

        void Initialize(ITransform parent, string spriteName, string objName);

        void Select(bool value);
    }
}
