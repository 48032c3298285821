/*
 * Parameterless signal that StartGameButtonMediator dispatches when its button is clicked.
 */
using WelbeVel.Modules.Main.Controller;

namespace WelbeVel.Modules.Main.Config
{
	public class StartGameSignal : strange.extensions.signal.impl.Signal { }
}
