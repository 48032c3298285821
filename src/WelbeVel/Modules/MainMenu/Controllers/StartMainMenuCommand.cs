/*
 * Command with an empty Execute, so running it has no effect.
 */
using WelbeVel.Modules.MainMenu.Config;

namespace WelbeVel.Modules.MainMenu.Controllers
{
	public class StartMainMenuCommand : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
		}
	}
}
