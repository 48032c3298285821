/*
 * Trades tokens for a random horse. When the token price can be removed, it creates a horse,
 * stores it, dispatches it on the injected signal, saves, refreshes the token text and shows the
 * horse notification. Otherwise it shows the token notification instead.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using WelbeVel.HorseBraiding.SaveLoad;
using UnityEngine.UI;

public class RandomHorseView : View
{
	[Inject]
	public CreateNewStableSignal _createNewStableSignal {get;set;}

	public Button _button;

	public GameObject _horseNotification;
	public GameObject _showTokenNotification;

	public Text _text;

	public int _tokenPrice = 3;

	public void GiveHorse()
	{
		if (Persistance.RemoveTokens(_tokenPrice))
		{
			var horse = new Horse();
			// The integer overload of Random.Range excludes its max, so IDs run from 0 to
			// GetMaxHorses() minus one; for example, a max of 5 gives 0 to 4.
			horse.SetID(Random.Range(0, HorseFactory.GetMaxHorses()));
			Persistance.AddHorse(horse);
			_createNewStableSignal.Dispatch(horse);
			Persistance.SaveGame();

			_text.text = Persistance.GetTokens().ToString();

			ShowHorseNotification();
		}
		else
		{
			ShowTokenNotification();
		}
	}

	private void ShowHorseNotification()
	{
		_horseNotification.SetActive(true);
	}

	private void ShowTokenNotification()
	{
		_showTokenNotification.SetActive(true);
	}
}
