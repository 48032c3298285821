/*
 * Loads the Manicure scene additively, keeping loaded scenes in place.
 */
using UnityEngine;

namespace WelbeVel.Modules.MainMenu.Controllers
{
	public class StartManicureMiniGameCommand : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			Application.LoadLevelAdditive("Manicure");
		}
	}
}
