/*
 * Signal that passes a single Result value to its listeners.
 */
using WelbeVel.Modules.MainMenu.Controllers;
using WelbeVel.Modules.MiniGames.Config;

namespace WelbeVel.Modules.MainMenu.Config
{
	public class ReceivedResultSignal : strange.extensions.signal.impl.Signal<Result> { }
}
