using System;
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.Modules.Main.Views
{
	/// <summary>
	/// A close button. Raises OnClick when its button is clicked.
	/// </summary>
	public class CloseContextButtonView : strange.extensions.mediation.impl.View
	{
		public event Action OnClick;

		[SerializeField]
		[Header("Close Button")]
		private Button _button;

		internal void Init()
		{
			if (_button != null)
				_button.onClick.AddListener(onClick);
		}

		internal void CleanUp()
		{
			if (_button != null)
				_button.onClick.RemoveListener(onClick);
		}

		private void onClick()
		{
			if (OnClick != null)
			{
				OnClick();
			}
		}
	}
}
