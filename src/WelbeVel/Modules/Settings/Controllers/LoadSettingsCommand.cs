/*
 * Command that loads the scene named "Settings" additively, keeping scenes already loaded.
 */
namespace WelbeVel.Modules.Settings.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	public class LoadSettingsCommand : Command
	{
		public LoadSettingsCommand(){}

		public override void Execute()
		{			
			Application.LoadLevelAdditive("Settings");
		}
	}
}
