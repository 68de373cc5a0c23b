/*
 * Declares a widget contract that takes a list of StatusEffect models through UpdateStatusEffects,
 * can be reparented under a Transform, and exposes an anchor IStatusEffectItem.
 */
namespace Planet.Controller.Game.HUD.StatusEffects
{
    using System.Collections.Generic;
    using Planet.Model.StatusEffects;
    using Planet.View.Shared.StatusEffectItem;
    using UnityEngine;

    public interface IStatusEffectsController : IWidgetController, IViewController
    {
        IStatusEffectItem AnchorItem { get; }

        void SetParent(Transform parent);

        void UpdateStatusEffects(List<StatusEffect> statusEffectsList);
    }
}
