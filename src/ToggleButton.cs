/*
 * Mirrors the Toggle on the same object onto two objects, activating _on when it is checked and
 * _off otherwise. The state is applied once in Awake and again on every change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleButton : MonoBehaviour
{
	public GameObject _on;
	public GameObject _off;

	private Toggle m_toggle;

	void Awake()
	{
		m_toggle = GetComponent<Toggle>();
		m_toggle.onValueChanged.AddListener (ToggleState);
		ToggleState (m_toggle.isOn);
	}

	void ToggleState(bool state)
	{
		if (state)
		{
			_on.SetActive(true);
			_off.SetActive(false);
		}
		else
		{
			_on.SetActive(false);
			_off.SetActive(true);
		}
	}
}
