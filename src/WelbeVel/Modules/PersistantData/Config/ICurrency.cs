using System;

namespace WelbeVel.Modules.PersistantData.Config
{
    /// <summary>
    /// The player's currency (gold), kept between the settings' minimum and maximum.
    /// </summary>
    public interface ICurrency
    {
        /// <summary>
        /// Raised with the new amount after every change.
        /// </summary>
        event Action<int> OnAmountChanged;

        int Amount { get; }

        void AddAmount(int amount);

        /// <summary>
        /// Refused, changing nothing, when it would take the amount below the minimum.
        /// </summary>
        void SubtractAmount(int amount);
    }
}
