/*
 * Item that shows or hides its own GameObject and tracks that in a flag, which starts true even if
 * the object begins active.
 */
using UnityEngine;

namespace Zenrodor
{
    public class ItemAppear : Item
    {
        private bool m_isHidden = true;

        public override void Display()
        {
            m_isHidden = false;
            gameObject.SetActive(true);
        }

        public override void Hide()
        {
            m_isHidden = true;
            gameObject.SetActive(false);
        }

        public override bool IsHidden()
        {
            return m_isHidden;
        }
    }
}
