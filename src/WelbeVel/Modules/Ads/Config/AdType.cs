namespace WelbeVel.Modules.Ads.Config
{
	/// <summary>
	/// The kind of advert asked for with ShowAdsSignal; its name is also the analytics label of an
	/// AD event.
	/// </summary>
	public enum AdType
	{
		Automatic
	}
}
