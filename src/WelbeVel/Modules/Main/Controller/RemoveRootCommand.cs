using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.Main.Controller
{
	/// <summary>
	/// Runs on RemoveRootSignal and removes the root of the context that bound it, with every view
	/// under it, so the scenes loaded before it show again.
	/// </summary>
	public class RemoveRootCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public ContextView contextView { get; set; }

		public override void Execute()
		{
			Object.Destroy(contextView.gameObject);
		}
	}
}
