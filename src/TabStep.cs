/*
 * Drives a TabManager through an ordered tab array, either by a step or by a direct index.
 * Continue repeats the last direction chosen by PreviousTab or NextTab, and that direction starts
 * as forward.
 */
using Assets.PrincessCastleStory.Scripts.Tabs;
using UnityEngine;

public class TabStep : MonoBehaviour
{
	public TabManager _tabManager;
	public Tab[] _tabList;
	public int _tabPosition;
	public bool _loop;

	private int m_step = 1;

	public void PreviousTab()
	{
		m_step = -1;
		Step(-1);
	}

	public void NextTab()
	{
		m_step = 1;
		Step(1);
	}

	public void Step(int amount)
	{
		_tabPosition += amount;

		// Past either end, _loop wraps to the other end; otherwise the step is undone, so at index
		// 0 a step of -1 stays at 0.
		if (_tabPosition < 0)
		{
			if (_loop) 
				_tabPosition = _tabList.Length-1;
			else
				_tabPosition -= amount;
		}

		else if (_tabPosition >= _tabList.Length)
		{
			if (_loop) 
				_tabPosition = 0;
			else
				_tabPosition -= amount;
		}

		_tabManager.ChangeTab(_tabList[_tabPosition]);
	}
	
	public void SwitchTab(int i)
	{
		_tabPosition = i;
		_tabManager.ChangeTab(_tabList[_tabPosition]);
	}

	public void Continue()
	{
		Step(m_step);
	}
}
