/*
 * Saved game state made of a token balance and the list of owned horses.
 */
using System;
using System.Collections.Generic;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    [Serializable]
    public class GameData
    {
        private int m_tokens;
        List<BaseHorse> m_ownedHorses = new List<BaseHorse>();

        /// <summary>
        /// Returns the live list, so changes made through it alter this data.
        /// </summary>
        public List<BaseHorse> HorseList => m_ownedHorses;

        public void AddHorse(BaseHorse horse)
        {
            m_ownedHorses.Add(horse);
        }

        public void AddTokens(int tokens)
        {
            m_tokens += tokens;
        }

        public bool RemoveTokens(int tokens)
        {
            // A removal that would go below zero is refused. With 5 tokens, removing 7 returns
            // false and leaves 5, while removing 5 returns true and leaves 0.
            if((m_tokens - tokens) >= 0)
            {
                m_tokens -= tokens;
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetTokens()
        {
            return m_tokens;
        }
    }
}
