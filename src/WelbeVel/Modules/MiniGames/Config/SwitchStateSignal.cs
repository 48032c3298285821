/*
 * Carries a step offset that BaseMiniGameView adds to its current index before clamping it.
 */
using strange.extensions.signal.impl;

namespace WelbeVel.Modules.MiniGames.Config {
	public class SwitchStateSignal : Signal<int> {

	}
}
