/*
 * Parameterless signal that StartGameCommand dispatches when it is executed.
 */
using WelbeVel.Modules.MainMenu.Controllers;

namespace WelbeVel.Modules.MainMenu.Config
{
	public class LoadMainMenuSignal : strange.extensions.signal.impl.Signal { }
}
