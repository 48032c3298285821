/*
 * Contract for anything ItemPool can display, hide and ask about visibility.
 */
using UnityEngine;

namespace Zenrodor
{
    public abstract class Item : MonoBehaviour
    {
        public abstract void Display();
        public abstract void Hide();
        public abstract bool IsHidden();
    }
}
