using System;

namespace WelbeVel.Modules.PersistantData.Config
{
    /// <summary>
    /// The player's experience and the level it gives by the settings' experience array.
    /// </summary>
    public interface IExperience
    {
        event Action OnLevelUp;
        event Action<int> OnXpChanged;

        string Name { get; }
        int EXP { get; }
        int Level { get; }
        int MaxLevel { get; }

        void Add(int amount);

        /// <summary>
        /// The experience the current level started at.
        /// </summary>
        int GetXPForLastLevel();

        /// <summary>
        /// The experience the next level starts at; at the top level, the top level's own.
        /// </summary>
        int GetXPForNextLevel();
    }
}
