/*
 * Parameterless StrangeIoC signal, declared with an empty body.
 */
using WelbeVel.Modules.MainMenu.Controllers;

namespace WelbeVel.Modules.MainMenu.Config
{
	public class StartHairSalonMiniGameSignal : strange.extensions.signal.impl.Signal { }
}
