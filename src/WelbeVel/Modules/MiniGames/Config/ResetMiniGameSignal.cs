/*
 * Parameterless signal sent by the reset button; BaseMiniGameMediator handles it by returning to
 * the first step.
 */
using strange.extensions.signal.impl;

namespace WelbeVel.Modules.MiniGames.Config {
	public class ResetMiniGameSignal : Signal {
		
	}
}
