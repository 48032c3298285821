/*
 * Parameterless signal that EndMiniGameButtonMediator dispatches and BaseMiniGameMediator handles
 * to finish the mini-game.
 */
using strange.extensions.signal.impl;

namespace WelbeVel.Modules.MiniGames.Config {
	public class EndMiniGameSignal : Signal {
		
	}
}
