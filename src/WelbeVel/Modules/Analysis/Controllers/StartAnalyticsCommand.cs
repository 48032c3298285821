/*
 * Command whose Execute does nothing, so running it has no effect.
 */
namespace WelbeVel.Modules.Analysis.Controllers
{
	using strange.extensions.command.impl;
	using UnityEngine;

	public class StartAnalyticsCommand : Command
	{
		public StartAnalyticsCommand(){}

		public override void Execute()
		{

		}
	}
}
