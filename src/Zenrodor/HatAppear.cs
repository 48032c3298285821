/*
 * Item that swaps places with a companion object. Displaying it shows this object and hides item,
 * and hiding it does the reverse. The hidden flag starts true whatever the scene's initial state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Zenrodor
{
    public class HatAppear : Item
    {
        public GameObject item;
        private bool m_isHidden = true;
        
        public override void Display()
        {
            m_isHidden = false;
            gameObject.SetActive(true);
            item.SetActive(false);
        }

        public override void Hide()
        {
            m_isHidden = true;
            gameObject.SetActive(false);
            item.SetActive(true);
        }

        public override bool IsHidden()
        {
            return m_isHidden;
        }
    }
}
