/*
 * A Tab that keeps its shown state in a flag and switches its GameObject on or off to match in
 * Show and Hide.
 */
using UnityEngine;

namespace Assets.PrincessCastleStory.Scripts.Tabs
{
	public class SelectableTab : Tab
	{
		private bool m_active;

		public override bool ActiveState()
		{
			return m_active;
		}

		public override void Show()
		{
			m_active = true;
			gameObject.SetActive(true);
		}

		public override void Hide()
		{
			m_active = false;
			gameObject.SetActive(false);
		}
	}
}
