namespace WelbeVel.Modules.Ads.Views
{
	using Config;
	using strange.extensions.mediation.impl;
	using UnityEngine;

	/// <summary>
	/// Holds the scene's advert player (an IShowAd on the same object, such as WelbeVelSystem).
	/// It is looked up in Init, so it must be on the object before the view registers.
	/// </summary>
	public class AdsView : View
	{
		#region FIELDS

		private IShowAd _showAd;

		#endregion FIELDS

		#region CONSTRUCTORS

		public AdsView(){}

		#endregion CONSTRUCTORS

		#region METHODS

		internal void Init()
		{
			_showAd = GetComponent<IShowAd>();
		}

		internal void CleanUp()
		{
			_showAd = null;
		}

		internal void ShowAd()
		{
			_showAd.ShowAd();
		}

		#endregion METHODS
	}
}
