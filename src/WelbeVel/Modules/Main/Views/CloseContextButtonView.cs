using System;
using WelbeVel.Modules.Common.Views;

namespace WelbeVel.Modules.Main.Views
{
	/// <summary>
	/// A close button. Raises OnClick when its button is clicked.
	/// </summary>
	public class CloseContextButtonView : ButtonView
	{
		public event Action OnClick;

		protected override void onClick()
		{
			if (OnClick != null)
			{
				OnClick();
			}
		}
	}
}
