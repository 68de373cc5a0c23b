/*
 * Holds the two death texts of one damage kind. They are set in the constructor, and only this
 * class can change them afterwards.
 */
namespace Planet.Model.DamageSource
{
    public class DamageSource : IDamageSource
    {
        public DamageSource(string deathMessage, string playerDeadMessage)
        {
            DeathMessage = deathMessage;
            PlayerDeadMessage = playerDeadMessage;
        }

        public string DeathMessage { get; private set; }

        public string PlayerDeadMessage { get; private set; }
    }
}
