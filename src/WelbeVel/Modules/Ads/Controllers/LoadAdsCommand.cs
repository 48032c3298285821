namespace WelbeVel.Modules.Ads.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	/// <summary>
	/// Loads the "Ads" scene additively. The scene must be in the build settings.
	/// </summary>
	public class LoadAdsCommand : Command
	{
		public LoadAdsCommand(){}

		public override void Execute()
		{			
			Application.LoadLevelAdditive("Ads");
		}
	}
}
