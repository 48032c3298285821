using WelbeVel.Modules.Common;
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.MainMenu.Controllers
{
	/// <summary>
	/// Takes the Result from the signal and awards the gold and XP the mini-game earned.
	/// </summary>
	public class ReceiveResultCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public Result _result { get; set; }

		[Inject]
		public ICurrency Currency { get; set; }

		[Inject]
		public IExperience Experience { get; set; }

		public override void Execute()
		{
			// The mini-game's settings give the most gold and XP it can award; the result scales them.
			MiniGameData data = Global.ReturnDataWithName(_result.Name);
			Currency.AddAmount((int)System.Math.Round(_result.CalculateResult(data.MaximumGold)));
			Experience.Add((int)System.Math.Round(_result.CalculateResult(data.MaximumXP)));
		}
	}
}
