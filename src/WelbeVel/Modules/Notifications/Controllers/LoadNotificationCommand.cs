namespace WelbeVel.Modules.Notifications.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	/// <summary>
	/// Loads the "Notifications" scene additively. The scene must be in the build settings.
	/// </summary>
	public class LoadNotificationCommand : Command
	{
		public LoadNotificationCommand(){}

		public override void Execute()
		{			
			Application.LoadLevelAdditive("Notifications");
		}
	}
}
