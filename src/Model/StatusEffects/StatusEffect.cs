/*
 * Declares the StatusEffect class, which has no members, fields or behavior.
 */
namespace Planet.Model.StatusEffects
{
    public class StatusEffect
    {
    }
}
