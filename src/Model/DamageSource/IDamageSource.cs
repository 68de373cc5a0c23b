/*
 * Gives two messages for each damage source: a death message and a player-dead message.
 */
namespace Planet.Model.DamageSource
{
    public interface IDamageSource
    {
         string DeathMessage { get; }

         string PlayerDeadMessage { get; }
    }
}
