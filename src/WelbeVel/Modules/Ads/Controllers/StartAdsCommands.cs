namespace WelbeVel.Modules.Ads.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	/// <summary>
	/// Runs when the ads context starts. Execute does nothing; adverts are shown on request
	/// through ShowAdsSignal.
	/// </summary>
	public class StartAdsCommands : Command
	{
		public StartAdsCommands(){}

		public override void Execute()
		{

		}
	}
}
