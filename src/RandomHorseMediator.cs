/*
 * Hooks the injected view's button so that each click calls GiveHorse on that same view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using WelbeVel.HorseBraiding.SaveLoad;

public class RandomHorseMediator : Mediator
{
	[Inject]
	public RandomHorseView _view {get;set;}

	public override void OnRegister()
	{
		base.OnRegister();

		_view._button.onClick.AddListener(_view.GiveHorse); 
	}
}
