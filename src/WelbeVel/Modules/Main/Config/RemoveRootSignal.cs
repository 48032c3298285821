/*
 * Parameterless StrangeIoC signal that CloseContextButtonMediator dispatches on click.
 */
using WelbeVel.Modules.Main.Controller;

namespace WelbeVel.Modules.Main.Config
{
	public class RemoveRootSignal : strange.extensions.signal.impl.Signal { }
}
