/*
 * Loads the scene named MainMenu additively, keeping already loaded scenes in place.
 */
using UnityEngine;

namespace WelbeVel.Modules.MainMenu.Controllers
{
	public class LoadMainMenuCommand : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			Application.LoadLevelAdditive("MainMenu");
		}
	}
}
