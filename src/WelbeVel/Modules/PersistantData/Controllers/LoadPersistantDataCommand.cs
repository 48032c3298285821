namespace WelbeVel.Modules.PersistantData.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	/// <summary>
	/// Loads the "PersistantData" scene additively. The scene must be in the build settings.
	/// </summary>
	public class LoadPersistantDataCommand : Command
	{
		public LoadPersistantDataCommand(){}

		public override void Execute()
		{			
			Application.LoadLevelAdditive("PersistantData");
		}
	}
}
