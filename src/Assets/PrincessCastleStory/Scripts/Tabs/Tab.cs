/*
 * Abstract component contract that TabManager and other scripts use to show, hide and query a tab.
 */
using UnityEngine;

namespace Assets.PrincessCastleStory.Scripts.Tabs
{
	public abstract class Tab : MonoBehaviour
	{
		public abstract bool ActiveState();

		public abstract void Show();

		public abstract void Hide();
	}
}
