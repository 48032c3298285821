/*
 * Toggles _tabSelect when the reaction fires: an active tab is hidden, otherwise _tabManager
 * switches to it, and the dragged Target is destroyed in both cases.
 */
using UnityEngine;
using Assets.PrincessCastleStory.Scripts.Tabs;

namespace WelbeVel.HorseBraiding.Drag
{
    public class SwitchTabDrag : BaseDragReaction
    {
        public TabManager _tabManager;
        public Tab _tabSelect;

        public override void DragReaction()
        {
            SwitchTab();
        }

        void SwitchTab()
        {
            if (_tabSelect.ActiveState())
            {
                _tabSelect.Hide();
                Destroy(Target);
            }
            else
            {
                _tabManager.ChangeTab(_tabSelect);
                Destroy(Target);
            }
        }
    }
}
