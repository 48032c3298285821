using System;
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.Modules.Main.Views
{
	/// <summary>
	/// The start button of the loading screen. Raises OnClick when its button is clicked.
	/// </summary>
	public class StartGameButtonView : strange.extensions.mediation.impl.View
	{
		public event Action OnClick;

		[SerializeField]
		[Header("Start Button")]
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

		/// <summary>
		/// Makes the button unclickable and unhooks it, so later clicks start nothing.
		/// </summary>
		internal void Disable()
		{
			if (_button != null)
			{
				_button.interactable = false;
				_button.onClick.RemoveListener(onClick);
			}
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
