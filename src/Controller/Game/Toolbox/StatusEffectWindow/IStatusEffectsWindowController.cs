/*
 * Extends the toolbox window contract with an update that takes a list of StatusEffect models,
 * using the same signature as IStatusEffectsController.UpdateStatusEffects.
 */
namespace Planet.Controller.Game.Toolbox.StatusEffectWindow
{
    using System.Collections.Generic;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.Model.StatusEffects;

    public interface IStatusEffectsWindowController : IToolboxWindowController
    {
        void UpdateStatusEffects(List<StatusEffect> statusEffectsList);
    }
}
