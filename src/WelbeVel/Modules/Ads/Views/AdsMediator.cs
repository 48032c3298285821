namespace WelbeVel.Modules.Ads.Views
{
	using Config;
	using strange.extensions.mediation.impl;
	using UnityEngine;

	/// <summary>
	/// Listens for ShowAdsSignal and asks AdsView's advert player to show an ad.
	/// </summary>
	public class AdsMediator : Mediator
	{
		#region FIELDS

		private AdsView _view;

		#endregion FIELDS

		#region INJECTION

		[Inject]
		public ShowAdsSignal _showAdsSignal {get;set;}

		#endregion INJECTION

		#region CONSTRUCTORS

		public AdsMediator(){}

		#endregion CONSTRUCTORS

		#region METHODS

		#region Overriden

		public override void PreRegister()
		{
			SetView(GetComponent<AdsView>());
		}

		public override void OnRegister()
		{
			_view.Init();

			_showAdsSignal.AddListener(onShowAds);
		}

		public override void OnRemove()
		{
			_showAdsSignal.RemoveListener(onShowAds);

			_view.CleanUp();
		}

		#endregion

		private void SetView(AdsView view)
		{
			_view = view;
		}

		/// <summary>
		/// Automatic is the only ad type; the player decides what it shows.
		/// </summary>
		private void onShowAds(AdType adType)
		{
			_view.ShowAd();
		}

		#endregion METHODS
	}
}
