/*
 * Serializable base for a saved horse. It holds an ID and a mane ID in private fields marked
 * SerializeField, so Unity serialization still writes them. Naming, decorations, loading and
 * saving are left to subclasses.
 */
using System;
using UnityEngine;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    [Serializable]
    public abstract class BaseHorse
    {
        [SerializeField]
        private int m_ID;
        [SerializeField]
        private int m_ManeID;

        public void SetID(int ID)
        {
            m_ID = ID;
        }

        public int GetID()
        {
            return m_ID;
        }

        public void SetManeID(int mane)
        {
            m_ManeID = mane;
        }

        public int GetManeID()
        {
            return m_ManeID;
        }

        public abstract void LoadHorse();
        public abstract void SaveHorse();
        public abstract string GetName();
        public abstract void SetName(string nameTag);
        public abstract void SetItems(IDecoration[] list);
        public abstract IDecoration[] GetItems();
    }
}
