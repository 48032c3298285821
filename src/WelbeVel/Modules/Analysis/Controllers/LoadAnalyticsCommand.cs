/*
 * Command that loads the scene named "Analytics" additively, keeping scenes already loaded.
 */
namespace WelbeVel.Modules.Analysis.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	public class LoadAnalyticsCommand : Command
	{
		public LoadAnalyticsCommand(){}

		public override void Execute()
		{			
			Application.LoadLevelAdditive("Analytics");
		}
	}
}
