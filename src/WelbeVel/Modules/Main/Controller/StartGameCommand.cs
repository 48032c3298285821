/*
 * Command that, when executed, only dispatches the injected LoadMainMenuSignal.
 */
using WelbeVel.Modules.MainMenu.Config;

namespace WelbeVel.Modules.Main.Controller
{
	public class StartGameCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public LoadMainMenuSignal LoadMainMenuSignal { get; set; }

		public override void Execute()
		{
			LoadMainMenuSignal.Dispatch();
		}
	}
}
