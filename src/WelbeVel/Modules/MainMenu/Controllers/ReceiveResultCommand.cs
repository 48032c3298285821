using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.MiniGames.Config;

namespace WelbeVel.Modules.MainMenu.Controllers
{
	/// <summary>
	/// Takes the Result from the signal; Execute does nothing with it.
	/// </summary>
	public class ReceiveResultCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public Result _result { get; set; }

		public override void Execute()
		{
		}
	}
}
