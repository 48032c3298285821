/*
 * Switches between two tabs when the assigned Toggle changes: checked shows _on and hides _off,
 * and unchecked does the reverse.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.PrincessCastleStory.Scripts.Tabs;

public class ToggleTabs : MonoBehaviour
{
	public Toggle _toggle;
	public Tab _on;
	public Tab _off;

	void Start () 
	{
		_toggle.onValueChanged.AddListener(ToggleTab);
	}

	public void ToggleTab(bool check)
	{
		if (check)
		{
			_on.Show();
			_off.Hide();
		}
		else
		{
			_on.Hide();
			_off.Show();
		}
	}
}
