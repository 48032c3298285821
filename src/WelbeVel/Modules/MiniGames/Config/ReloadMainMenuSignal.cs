/*
 * Parameterless strange signal; dispatching it passes no payload to listeners.
 */
using strange.extensions.signal.impl;

namespace WelbeVel.Modules.MiniGames.Config {
	public class ReloadMainMenuSignal : Signal {

	}
}
