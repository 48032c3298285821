/*
 * Keeps one current Tab shown. Each change hides the previous tab before showing the new one, and
 * Awake starts from startTab when one is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.PrincessCastleStory.Scripts.Tabs
{
	public class TabManager : MonoBehaviour
	{
		public Tab startTab;

		private Tab currentTab;

		internal void Awake()
		{
			if (startTab != null) { ChangeTab(startTab); }
		}

		public void ChangeTab(Tab tab)
		{
			if (currentTab != null) { currentTab.Hide(); }

			currentTab = tab;
			currentTab.Show();
		}
	}
}
