/*
 * Loads the Braiding scene additively over the main menu when StartBraidingMiniGameSignal is
 * dispatched.
 */
using UnityEngine;
using WelbeVel.Modules.MainMenu.Config;

namespace WelbeVel.Modules.MainMenu.Controllers
{
	public class StartBraidingMiniGameCommand : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			Application.LoadLevelAdditive("Braiding");
		}
	}
}
