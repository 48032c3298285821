/*
 * View whose Reload method only dispatches the injected ReloadGirlSignal, with no arguments.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ReloadMainView : View
{
	[Inject]
	public WelbeVel.Modules.MiniGames.Config.ReloadGirlSignal _reloadSignal {get;set;}

	public void	Reload()
	{
		_reloadSignal.Dispatch();
	}
}
