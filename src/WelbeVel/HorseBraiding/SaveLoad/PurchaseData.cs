/*
 * Records owned purchases as three lists of integer IDs, one each for backgrounds, decorations and
 * manes. Each list has an add method and an ownership check. Adds append without looking for
 * duplicates, so an ID can be stored twice; the checks still just report true.
 */
using System;
using System.Collections.Generic;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    [Serializable]
    public class PurchaseData
    {
        private List<int> m_backgroundIDs = new List<int>();
        private List<int> m_decorationIDs = new List<int>();
        private List<int> m_maneIDs = new List<int>();
        /// <summary>
        /// These properties hand out the live lists, so callers can change the owned sets directly.
        /// </summary>
        public List<int> BackgroundIDs => m_backgroundIDs;
        public List<int> DecorationIDs => m_decorationIDs;
        public List<int> ManeIDs => m_maneIDs;
        

        //----------------------------------------------------------------------------------
        //Backgrounds
        //----------------------------------------------------------------------------------

        public void AddBackground(int background)
        {
            m_backgroundIDs.Add(background);
        }

        /// <summary>
        /// A linear scan that stops at the first match. With IDs 2 and 5 stored, asking for 5
        /// returns true after two comparisons, and asking for 7 returns false after checking both.
        /// The decoration and mane checks below work the same way.
        /// </summary>
        public bool IsBackgroundOwned(int background)
        {
            foreach (int ownedBackground in m_backgroundIDs)
            {
                if (ownedBackground == background)
                {
                    return true;
                }
            }

            return false;
        }


        //----------------------------------------------------------------------------------
        //Decorations
        //----------------------------------------------------------------------------------

        internal void AddDecoration(int itemID)
        {
            // Decoration and mane adds are internal, so only code in the same assembly can call
            // them, unlike AddBackground.
            m_decorationIDs.Add(itemID);
        }

        public bool IsDecorationOwned(int itemID)
        {
            foreach (int ownedDecoration in m_decorationIDs)
            {
                if(ownedDecoration == itemID)
                {
                    return true;
                }
            }

            return false;
        }


        //----------------------------------------------------------------------------------
        //Mane
        //----------------------------------------------------------------------------------

        internal void AddManeGame(int itemID)
        {
            m_maneIDs.Add(itemID);
        }

        public bool IsManeGameOwned(int itemID)
        {
            foreach (int ownedHat in m_maneIDs)
            {
                if (ownedHat == itemID)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
