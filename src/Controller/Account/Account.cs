using System;

namespace Planet.Controller.Account
{
    /// <summary>
    /// The account of offline play: the player id it was given.
    /// </summary>
    public class Account : IAccount
    {
        public Account(long playerId)
        {
            PlayerId = playerId;
        }

        public long PlayerId { get; private set; }

        private long _coins;

        public event Action Updated;

        /// <summary>
        /// The player's coins; a change raises Updated.
        /// </summary>
        public long Coins
        {
            get { return _coins; }
            set
            {
                _coins = value;
                Action handler = Updated;
                if (handler != null)
                {
                    handler();
                }
            }
        }
    }
}
