using System;

namespace Planet.Controller
{
    /// <summary>
    /// The signed-in player's account.
    /// </summary>
    public interface IAccount
    {
        long PlayerId { get; }

        long Coins { get; }

        /// <summary>
        /// Raised when the account's values change.
        /// </summary>
        event Action Updated;
    }
}
