/*
 * Keeps at most one item from the list on display, tracking its index, where -1 means none.
 * ShowItem toggles: asking again for the visible item hides it, and asking for another one hides
 * the current item first. ShowItemUnconditional skips the toggle. HideCurrent is the shared step
 * that hides the tracked item and clears the index.
 */
using UnityEngine;

namespace Zenrodor
{
    public class ItemPool : MonoBehaviour
    {
        public Item[] _itemList;
        /// <summary>
        /// Starts at 0, so the first show call hides slot 0 even if it was never displayed.
        /// </summary>
        private int _currentItemIndex = 0;
        
        public void ShowItem(int item)
        {
            if (item == -1)
            {
                HideCurrent();
                _currentItemIndex = item;
                return;
            }
            
            // With item 2 visible, ShowItem(2) hides it and leaves the index at -1, so a second
            // ShowItem(2) displays it again.
            if (_currentItemIndex != -1 && item == _currentItemIndex && _itemList[_currentItemIndex] != null && !_itemList[_currentItemIndex].IsHidden())
            {
                HideCurrent();
                return;
            }

            HideCurrent();
            // The index is stored even when the slot is null, so CurrentItem can name an empty
            // slot.
            _currentItemIndex = item;
            if (_itemList[item] != null)
            {
                _itemList[item].Display();
            }
        }

        public void ShowItem(Item item)
        {
            if (_currentItemIndex != -1 && item == _itemList[_currentItemIndex] && !_itemList[_currentItemIndex].IsHidden())
            {
                HideCurrent();
                return;
            }

            // An item missing from the list changes nothing, and if it appears twice, the last
            // match becomes current.
            for (int i = 0; i < _itemList.Length; i++)
            {
                if(_itemList[i] == item)
                {
                    HideCurrent();
                    _currentItemIndex = i;
                    item.Display();
                }
            }
        }

        public void ShowItemUnconditional(int item)
        {
            if (item == -1)
            {
                HideCurrent();
                _currentItemIndex = -1;
                return;
            }

            HideCurrent();
            _currentItemIndex = item;
            Item _item = _itemList[item];
            Debug.Log(this + " - ShowItemUnconditional - " + _item);
            if (_item != null)
            {
                _item.Display();
            }
        }

        /// <summary>
        /// Leaves the tracked index unchanged, so CurrentItem still reports the last shown index.
        /// </summary>
        public void HideAll()
        {
            foreach (Item item in _itemList)
            {
                if (item != null)
                {
                    item.Hide();
                }
            }
        }

        public void HideCurrent()
        {
            if (_currentItemIndex != -1)
            {
                Item item = _itemList[_currentItemIndex];
                if(item != null)
                {
                    item.Hide();
                }
                _currentItemIndex = -1;
            }
        }

        public int CurrentItem => _currentItemIndex;
    }
}
