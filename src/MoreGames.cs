/*
 * Wires the Button on this object to open the more-games screen through the MoreGamesManager
 * singleton. The listener is added on enable and removed on disable.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel;
using WelbeVel.Modules.Common;
using WelbeVel.MoreGames;

public class MoreGames : MonoBehaviour
{
	private Button _button;
    private string _moreGamesUrl = string.Empty;
	void Awake()
	{
		// Needs a Button on the same GameObject, otherwise OnEnable throws.
		_button = GetComponent<Button>();
		_moreGamesUrl = Global.MoreGameUrl;
	}

	void OnEnable()
	{
		_button.onClick.AddListener(onClick);
	}

	void OnDisable()
	{
		_button.onClick.RemoveListener(onClick);
	}

	public void onClick()
	{
		Singleton<MoreGamesManager>.Instance.Show();
	}
}
