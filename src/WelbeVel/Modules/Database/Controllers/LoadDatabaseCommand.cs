namespace WelbeVel.Modules.Database.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	/// <summary>
	/// Loads the "Database" scene additively. The scene must be in the build settings.
	/// </summary>
	public class LoadDatabaseCommand : Command
	{
		public LoadDatabaseCommand(){}

		public override void Execute()
		{			
			Application.LoadLevelAdditive("Database");
		}
	}
}
